/*
 * Drives a weapon shop screen for five weapons, numbered 1 to 5, that the player can select, buy,
 * equip and upgrade. Selecting a weapon shows its preview image and prices, then a per-weapon swap
 * method shows the Buy, Equip or Equipped button and loads the stored stats into the sliders. An
 * upgrade click raises the sliders as a preview, sets a pending price and opens a confirm popup.
 * Yes either writes the sliders back to StoreRecord or restores them from it, and No restores
 * them. Every other button builds another menu from a Resources prefab under the Canvas and
 * destroys this one.
 */
using UnityEngine;
using UnityEngine.UI;

public class GunsManager : MonoBehaviour
{

    /// <summary>
    /// Looked up by tag in Awake and used by every handler to play the click sound, so the scene
    /// needs a tagged object carrying soundManager before this menu wakes.
    /// </summary>
    private soundManager _refsoundManager;

    /// <summary>
    /// Found in Start, which runs after Awake, so it is still null during Awake; each handler that
    /// shows an interstitial checks it for null first.
    /// </summary>
    private GoogleMobileAdsImplement _refGoogleMobileAdsImplement;

    /// <summary>
    /// Popup shown when an upgrade is tried on a stat whose slider is already at its maximum;
    /// OkButtonMaxedOut hides it.
    /// </summary>
    public Image MaxedOut;

    public Button[] Btns;

    /// <summary>
    /// Weapon preview images indexed by weapon number; element 0 is never touched by the loops
    /// here, which start at 1.
    /// </summary>
    public Image[] img;


    public Image MoneyPopup;
    public Image LockedPopup;
    /// <summary>
    /// Price of the pending upgrade. The four stat buttons set it to 124, and the Yes and No
    /// handlers reset it to 0, so 0 means no upgrade is waiting.
    /// </summary>
    int num = 0;

    public Text GunPriceText;
    public Text GunGoldPriceText;

    /// <summary>
    /// Indexes 1 to 4 are used, for damage, range (raised by FireRateButton), clip size and reload.
    /// MainSliders hold the current level and BackSliders a second value that is saved and loaded
    /// alongside it.
    /// </summary>
    public Slider[] MainSliders;
    public Slider[] BackSliders;

    /// <summary>
    /// Stat upgrade buttons; index 0 is skipped by every loop, so only entries from 1 up are shown
    /// or hidden.
    /// </summary>
    public Button[] UpgradeBtns;

    /// <summary>
    /// Shown for weapons 1 to 4 and hidden for weapon 5 by the selection methods.
    /// </summary>
    public Image[] upgaradeImages;


    public Button BackfromUpgrade;

    public Button BuyButton;
    public Button EquipedButton;
    public Button EquipButton;
    public Text BuyItNow;
    public Button UpgradeButton;
    public Button BuyBulletsButton;

    public Image[] BtnImages;

    public Image UpgradePopUp;


    /// <summary>
    /// Coin price per weapon number, with slot 0 unused. Being static, the table is shared by every
    /// instance and refilled with the same values on each Awake.
    /// </summary>
    static int[] arrOfCost = new int[6];
    /// <summary>
    /// Gold price per weapon number. It is only displayed; this class never charges it.
    /// </summary>
    static int[] arrOfGold = new int[6];

    void Start()
    {
        _refGoogleMobileAdsImplement = FindObjectOfType<GoogleMobileAdsImplement>();
    }

    // Use this for initialization
    void Awake()
    {
        // Must run before the selection call below, because PistolFunction plays the button sound
        // through this reference.
        _refsoundManager = GameObject.FindGameObjectWithTag("SoundManager").GetComponent<soundManager>();

        // Starts with the upgrade buttons visible; PistolFunction below sets them again through
        // PistolSwapFunc.
        for (int i = 1; i < UpgradeBtns.Length; i++)
        {
            UpgradeBtns[i].gameObject.SetActive(true);
        }

        // Every time the menu is created it opens on weapon 1, so of the branches below only the
        // pistol branch runs here.
        StoreRecord.WeaponClicked = 1;

        BuyButton.gameObject.SetActive(false);

        // Costs are filled in before PistolFunction runs, because it reads them to fill the price
        // texts.
        arrOfCost[1] = 100;
        arrOfCost[2] = 3000;
        arrOfCost[3] = 3500;
        arrOfCost[4] = 4000;
        arrOfCost[5] = 5000;

        arrOfGold[1] = 2;
        arrOfGold[2] = 4;
        arrOfGold[3] = 8;
        arrOfGold[4] = 12;
        arrOfGold[5] = 16;

        // Hides every preview image except index 0; the selection call below turns on the chosen
        // one.
        for (int i = 1; i < img.Length; i++)
        {
            img[i].gameObject.SetActive(false);
        }

        if (StoreRecord.WeaponClicked == 1)
        {
            PistolFunction(1);
        }
        else if (StoreRecord.WeaponClicked == 2)
        {
            SniperFunction(2);
        }
        else if (StoreRecord.WeaponClicked == 3)
        {
            MiniGunFunction(3);
        }
        else if (StoreRecord.WeaponClicked == 4)
        {
            Ak47Function(4);
        }
        else if (StoreRecord.WeaponClicked == 5)
        {
            BazukaFunction(5);
        }


        // Popups are hidden after the selection call and stay hidden until a button opens them.
        MoneyPopup.gameObject.SetActive(false);
        LockedPopup.gameObject.SetActive(false);
        UpgradePopUp.gameObject.SetActive(false);
        MaxedOut.gameObject.SetActive(false);
        // Entries from 1 up are hidden; element 0 keeps whatever state the prefab gave it.
        for (int i = 1; i < BtnImages.Length; i++)
        {
            BtnImages[i].gameObject.SetActive(false);
        }






    }

    // Update is called once per frame
    void Update()
    {


    }

    /// <summary>
    /// Selection handler for weapon 1, also called from Awake. It shows only that weapon's preview,
    /// records it as WeaponClicked, fills both price texts, then lets PistolSwapFunc choose the
    /// action buttons and load the sliders. The Sniper, MiniGun and Ak47 handlers below follow the
    /// same steps with their own swap method.
    /// </summary>
    public void PistolFunction(int index)
    {
        _refsoundManager.PlayBtnSound();
        // Hides every preview so that only the one at index is visible afterwards; index must lie
        // in 1 to img.Length - 1 or img[index] throws.
        for (int i = 1; i < img.Length; i++)
        {
            img[i].gameObject.SetActive(false);
        }

        img[index].gameObject.SetActive(true);
        // WeaponClicked is the shared selection read later by BuyButtonFunc, EquipButtonFunc,
        // BuybulletsFunc and the upgrade confirm, so it must be set before any of them runs.
        StoreRecord.WeaponClicked = index;

        // Example: index 3 gives "3500" coins and "8" gold from the static tables.
        GunPriceText.text = arrOfCost[index].ToString();
        GunGoldPriceText.text = arrOfGold[index].ToString();

        PistolSwapFunc(index);
        // Turns the upgrade images back on, since selecting weapon 5 hides them.
        for (int i = 1; i < upgaradeImages.Length; i++)
        {
            upgaradeImages[i].gameObject.SetActive(true);
        }


    }

    /// <summary>
    /// Selection for weapon 2; see PistolFunction for the shared steps.
    /// </summary>
    public void SniperFunction(int index)
    {
        _refsoundManager.PlayBtnSound();
        for (int i = 1; i < img.Length; i++)
        {
            img[i].gameObject.SetActive(false);
        }

        img[index].gameObject.SetActive(true);
        StoreRecord.WeaponClicked = index;

        GunPriceText.text = arrOfCost[index].ToString();
        GunGoldPriceText.text = arrOfGold[index].ToString();



        SniperSwapFunc(index);
        for (int i = 1; i < upgaradeImages.Length; i++)
        {
            upgaradeImages[i].gameObject.SetActive(true);
        }

    }

    /// <summary>
    /// Selection for weapon 3; see PistolFunction for the shared steps.
    /// </summary>
    public void MiniGunFunction(int index)
    {
        _refsoundManager.PlayBtnSound();
        for (int i = 1; i < img.Length; i++)
        {
            img[i].gameObject.SetActive(false);
        }

        img[index].gameObject.SetActive(true);
        StoreRecord.WeaponClicked = index;
        GunPriceText.text = arrOfCost[index].ToString();
        GunGoldPriceText.text = arrOfGold[index].ToString();

        MiniGunSwapFunc(index);
        for (int i = 1; i < upgaradeImages.Length; i++)
        {
            upgaradeImages[i].gameObject.SetActive(true);
        }

    }

    /// <summary>
    /// Selection for weapon 4; see PistolFunction for the shared steps.
    /// </summary>
    public void Ak47Function(int index)
    {
        _refsoundManager.PlayBtnSound();
        for (int i = 1; i < img.Length; i++)
        {
            img[i].gameObject.SetActive(false);
        }

        img[index].gameObject.SetActive(true);
        StoreRecord.WeaponClicked = index;
        GunPriceText.text = arrOfCost[index].ToString();
        GunGoldPriceText.text = arrOfGold[index].ToString();



        Ak47SwapFunc(index);
        for (int i = 1; i < upgaradeImages.Length; i++)
        {
            upgaradeImages[i].gameObject.SetActive(true);
        }

    }

    /// <summary>
    /// Selection for weapon 5. It differs from the other four because it hides the upgrade images
    /// and buttons after the swap step.
    /// </summary>
    public void BazukaFunction(int index)
    {
        _refsoundManager.PlayBtnSound();
        for (int i = 1; i < img.Length; i++)
        {
            img[i].gameObject.SetActive(false);
        }

        img[index].gameObject.SetActive(true);
        StoreRecord.WeaponClicked = index;
        GunPriceText.text = arrOfCost[index].ToString();
        GunGoldPriceText.text = arrOfGold[index].ToString();

        // Runs before the hiding loops, so whatever upgrade-button state BazukaSwapFunc leaves is
        // overridden and weapon 5 always ends with its upgrade buttons hidden.
        BazukaSwapFunc(index);
        for (int i = 1; i < upgaradeImages.Length; i++)
        {
            upgaradeImages[i].gameObject.SetActive(false);
        }
        for (int i = 1; i < UpgradeBtns.Length; i++)
        {
            UpgradeBtns[i].gameObject.SetActive(false);
        }

    }

    /// <summary>
    /// Returns to the main menu. This and the other navigation handlers load a prefab by name from
    /// Resources, parent it under the object named "Canvas", place and scale it, and destroy this
    /// menu object.
    /// </summary>
    public void BackButton()
    {
        if (_refGoogleMobileAdsImplement != null)
        {
            _refGoogleMobileAdsImplement.ShowInterstitial();
        }

        _refsoundManager.PlayBtnSound();
        // Resources.Load returns null when no asset has that name, and then the cast leaves
        // shopObj1 null and the next line throws.
        GameObject shopObj1 = Instantiate(Resources.Load("MainMenu"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
        // Assigning transform.parent keeps the world position, so the local position and scale are
        // set explicitly right after.
        shopObj1.transform.parent = GameObject.Find("Canvas").transform;
        shopObj1.GetComponent<RectTransform>().localPosition = new Vector3(1f, 1f, 1f);
        shopObj1.GetComponent<RectTransform>().localScale = new Vector3(0.9158578f, 0.9158579f, 0.9158579f);

        // Destroying this menu's own GameObject means each screen exists only as one instance at a
        // time; returning to this one needs a fresh instance.
        Destroy(gameObject);
    }

    /// <summary>
    /// Opens the "Armor" prefab, showing an interstitial if the ads component was found.
    /// </summary>
    public void SheildButton()
    {
        _refsoundManager.PlayBtnSound();

        if (_refGoogleMobileAdsImplement != null)
        {
            _refGoogleMobileAdsImplement.ShowInterstitial();
        }

        GameObject shopObj1 = Instantiate(Resources.Load("Armor"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
        shopObj1.transform.parent = GameObject.Find("Canvas").transform;
        shopObj1.GetComponent<RectTransform>().localPosition = new Vector3(1f, 1f, 1f);
        shopObj1.GetComponent<RectTransform>().localScale = new Vector3(0.9158578f, 0.9158579f, 0.9158579f);

        Destroy(gameObject);
    }
    /// <summary>
    /// Opens the "health" prefab, following the same steps as BackButton.
    /// </summary>
    public void MedikitButton()
    {
        if (_refGoogleMobileAdsImplement != null)
        {
            _refGoogleMobileAdsImplement.ShowInterstitial();
        }

        _refsoundManager.PlayBtnSound();
        GameObject shopObj1 = Instantiate(Resources.Load("health"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
        shopObj1.transform.parent = GameObject.Find("Canvas").transform;
        shopObj1.GetComponent<RectTransform>().localPosition = new Vector3(1f, 1f, 1f);
        shopObj1.GetComponent<RectTransform>().localScale = new Vector3(0.9158578f, 0.9158579f, 0.9158579f);

        Destroy(gameObject);
    }

    /// <summary>
    /// Opens the "GoldMenu" prefab. Unlike the other navigation handlers, it shows no interstitial.
    /// </summary>
    public void GoldButton()
    {
        _refsoundManager.PlayBtnSound();
        GameObject shopObj1 = Instantiate(Resources.Load("GoldMenu"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
        shopObj1.transform.parent = GameObject.Find("Canvas").transform;
        shopObj1.GetComponent<RectTransform>().localPosition = new Vector3(1f, 1f, 1f);
        shopObj1.GetComponent<RectTransform>().localScale = new Vector3(0.9158578f, 0.9158579f, 0.9158579f);

        Destroy(gameObject);
    }

    /// <summary>
    /// Opens the "MissionMenu" prefab after an optional interstitial.
    /// </summary>
    public void NextButton()
    {

        if (_refGoogleMobileAdsImplement != null)
        {
            _refGoogleMobileAdsImplement.ShowInterstitial();
        }

        _refsoundManager.PlayBtnSound();
        GameObject shopObj1 = Instantiate(Resources.Load("MissionMenu"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
        shopObj1.transform.parent = GameObject.Find("Canvas").transform;
        shopObj1.GetComponent<RectTransform>().localPosition = new Vector3(1f, 1f, 1f);
        shopObj1.GetComponent<RectTransform>().localScale = new Vector3(0.9158578f, 0.9158579f, 0.9158579f);

        Destroy(gameObject);
    }

    /// <summary>
    /// Sets the action buttons for weapon 4 from three cases checked in order: equipped shows a
    /// disabled Equipped button, owned but not equipped shows Equip, and otherwise Buy. Upgrade
    /// buttons appear only in the first two cases. In every case the sliders end up loaded from
    /// StoreRecord for this weapon.
    /// </summary>
    public void Ak47SwapFunc(int index)
    {
        // The equipped check comes first, so an equipped weapon skips the ownership flag entirely.
        if (index == StoreRecord.EquipedGun)
        {
            EquipedButton.gameObject.SetActive(true);
            EquipButton.gameObject.SetActive(false);
            BuyButton.gameObject.SetActive(false);
            EquipedButton.interactable = false;
            for (int i = 1; i < UpgradeBtns.Length; i++)
            {
                UpgradeBtns[i].gameObject.SetActive(true);
            }

        }
        else if (StoreRecord.Ak47Bought == 1 && index != StoreRecord.EquipedGun)
        {
            EquipedButton.gameObject.SetActive(false);
            EquipButton.gameObject.SetActive(true);
            BuyButton.gameObject.SetActive(false);
            for (int i = 1; i < UpgradeBtns.Length; i++)
            {
                UpgradeBtns[i].gameObject.SetActive(true);
            }

        }
        else
        {
            EquipedButton.gameObject.SetActive(false);
            EquipButton.gameObject.SetActive(false);
            BuyButton.gameObject.SetActive(true);

            for (int i = 1; i < UpgradeBtns.Length; i++)
            {
                UpgradeBtns[i].gameObject.SetActive(false);
            }
        }
        // Loads stored values last, discarding any unconfirmed slider preview left from an earlier
        // upgrade click.
        UpdateMySlidersOnAwake(index);
    }

    /// <summary>
    /// Same three-way button choice as Ak47SwapFunc, keyed on StoreRecord.MiniGunBought for weapon
    /// 3.
    /// </summary>
    public void MiniGunSwapFunc(int index)
    {
        if (index == StoreRecord.EquipedGun)
        {
            EquipedButton.gameObject.SetActive(true);
            EquipButton.gameObject.SetActive(false);
            BuyButton.gameObject.SetActive(false);
            EquipedButton.interactable = false;
            for (int i = 1; i < UpgradeBtns.Length; i++)
            {
                UpgradeBtns[i].gameObject.SetActive(true);
            }
        }
        else if (StoreRecord.MiniGunBought == 1 && index != StoreRecord.EquipedGun)
        {
            EquipedButton.gameObject.SetActive(false);
            EquipButton.gameObject.SetActive(true);
            BuyButton.gameObject.SetActive(false);
            for (int i = 1; i < UpgradeBtns.Length; i++)
            {
                UpgradeBtns[i].gameObject.SetActive(true);
            }

        }
        else
        {
            EquipedButton.gameObject.SetActive(false);
            EquipButton.gameObject.SetActive(false);
            BuyButton.gameObject.SetActive(true);
            for (int i = 1; i < UpgradeBtns.Length; i++)
            {
                UpgradeBtns[i].gameObject.SetActive(false);
            }
        }
        UpdateMySlidersOnAwake(index);
    }

    /// <summary>
    /// Same three-way button choice as Ak47SwapFunc, keyed on StoreRecord.sniperBought for weapon
    /// 2.
    /// </summary>
    public void SniperSwapFunc(int index)
    {
        if (index == StoreRecord.EquipedGun)
        {
            EquipedButton.gameObject.SetActive(true);
            EquipButton.gameObject.SetActive(false);
            BuyButton.gameObject.SetActive(false);
            EquipedButton.interactable = false;
            for (int i = 1; i < UpgradeBtns.Length; i++)
            {
                UpgradeBtns[i].gameObject.SetActive(true);
            }
        }
        else if (StoreRecord.sniperBought == 1 && index != StoreRecord.EquipedGun)
        {
            EquipedButton.gameObject.SetActive(false);
            EquipButton.gameObject.SetActive(true);
            BuyButton.gameObject.SetActive(false);
            for (int i = 1; i < UpgradeBtns.Length; i++)
            {
                UpgradeBtns[i].gameObject.SetActive(true);
            }

        }
        else
        {
            EquipedButton.gameObject.SetActive(false);
            EquipButton.gameObject.SetActive(false);
            BuyButton.gameObject.SetActive(true);

            for (int i = 1; i < UpgradeBtns.Length; i++)
            {
                UpgradeBtns[i].gameObject.SetActive(false);
            }
        }
        UpdateMySlidersOnAwake(index);
    }

    /// <summary>
    /// Three-way button choice for weapon 5, keyed on StoreRecord.BazukaBought. The owned branches
    /// leave the upgrade buttons as they were, and BazukaFunction hides them afterwards anyway.
    /// </summary>
    public void BazukaSwapFunc(int index)
    {
        if (index == StoreRecord.EquipedGun)
        {
            EquipedButton.gameObject.SetActive(true);
            EquipButton.gameObject.SetActive(false);
            BuyButton.gameObject.SetActive(false);
            EquipedButton.interactable = false;

        }
        else if (StoreRecord.BazukaBought == 1 && index != StoreRecord.EquipedGun)
        {
            EquipedButton.gameObject.SetActive(false);
            EquipButton.gameObject.SetActive(true);
            BuyButton.gameObject.SetActive(false);


        }
        else
        {
            EquipedButton.gameObject.SetActive(false);
            EquipButton.gameObject.SetActive(false);
            BuyButton.gameObject.SetActive(true);

            for (int i = 1; i < UpgradeBtns.Length; i++)
            {
                UpgradeBtns[i].gameObject.SetActive(false);
            }
        }
        UpdateMySlidersOnAwake(index);
    }

    /// <summary>
    /// Weapon 1 has no ownership flag and no Buy case: if it is not equipped it always offers
    /// Equip, so the Buy button never appears for it through selection.
    /// </summary>
    public void PistolSwapFunc(int index)
    {
        if (index == StoreRecord.EquipedGun)
        {
            EquipedButton.gameObject.SetActive(true);
            EquipButton.gameObject.SetActive(false);
            BuyButton.gameObject.SetActive(false);
            EquipedButton.interactable = false;
            for (int i = 1; i < UpgradeBtns.Length; i++)
            {
                UpgradeBtns[i].gameObject.SetActive(true);
            }
        }
        else
        {
            // Reached whenever weapon 1 is not the equipped gun; upgrade buttons stay available
            // here as well.
            EquipedButton.gameObject.SetActive(false);
            EquipButton.gameObject.SetActive(true);
            BuyButton.gameObject.SetActive(false);
            for (int i = 1; i < UpgradeBtns.Length; i++)
            {
                UpgradeBtns[i].gameObject.SetActive(true);
            }

        }
        // Sliders are loaded from StoreRecord as in the other swap methods.
        UpdateMySlidersOnAwake(index);
    }

    /// <summary>
    /// Buys the selected weapon with coins. It is blocked by the unlock level first and then by the
    /// coin balance, each failure showing its own popup.
    /// </summary>
    public void BuyButtonFunc()
    {
        _refsoundManager.PlayBtnSound();
        // Weapons are unlocked in number order. Example: with UnlockedWeapon 3, weapons 1 to 3
        // pass and clicking weapon 4 opens LockedPopup.
        if (StoreRecord.WeaponClicked <= StoreRecord.UnlockedWeapon)
        {
            // Example: with 3200 coins, buying weapon 2 (cost 3000) passes and leaves 200. With
            // 2999 coins it fails and MoneyPopup opens.
            if (GameRecord.CollectedCoins >= arrOfCost[StoreRecord.WeaponClicked])
            {
                // Sets the ownership flag that the matching swap method reads next time the weapon
                // is selected. Weapon 1 has no flag to set.
                if (StoreRecord.WeaponClicked == 2)
                {
                    StoreRecord.sniperBought = 1;
                }
                else if (StoreRecord.WeaponClicked == 3)
                {
                    StoreRecord.MiniGunBought = 1;
                }
                else if (StoreRecord.WeaponClicked == 4)
                {
                    StoreRecord.Ak47Bought = 1;
                }
                else if (StoreRecord.WeaponClicked == 5)
                {
                    StoreRecord.BazukaBought = 1;
                }
                GameRecord.CollectedCoins -= arrOfCost[StoreRecord.WeaponClicked];
                // Mirrors the owned-but-not-equipped case of the swap methods, so the screen
                // matches what a fresh selection would show.
                EquipedButton.gameObject.SetActive(false);
                EquipButton.gameObject.SetActive(true);
                BuyButton.gameObject.SetActive(false);
                for (int i = 1; i < UpgradeBtns.Length; i++)
                {
                    UpgradeBtns[i].gameObject.SetActive(true);
                }
            }
            else
            {
                MoneyPopup.gameObject.SetActive(true);
            }
        }
        else
        {
            LockedPopup.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Builds a new instance of the "Guns" prefab and destroys this one. The new instance runs
    /// Awake, so it opens on weapon 1 with sliders reloaded from StoreRecord.
    /// </summary>
    public void BackfromUpgrademenu()
    {
        _refsoundManager.PlayBtnSound();
        GameObject shopObj1 = Instantiate(Resources.Load("Guns"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
        shopObj1.transform.parent = GameObject.Find("Canvas").transform;
        shopObj1.GetComponent<RectTransform>().localPosition = new Vector3(1f, 1f, 1f);
        shopObj1.GetComponent<RectTransform>().localScale = new Vector3(0.9158578f, 0.9158579f, 0.9158579f);

        Destroy(gameObject);
    }

    /// <summary>
    /// Equips the selected weapon by copying WeaponClicked into StoreRecord.EquipedGun, which the
    /// swap methods compare against on later selections.
    /// </summary>
    public void EquipButtonFunc()
    {
        if (_refGoogleMobileAdsImplement != null)
        {
            _refGoogleMobileAdsImplement.ShowInterstitial();
        }

        _refsoundManager.PlayBtnSound();
        StoreRecord.EquipedGun = StoreRecord.WeaponClicked;

        EquipedButton.gameObject.SetActive(true);
        EquipButton.gameObject.SetActive(false);
        // The Equipped button is shown non-interactable, matching the equipped case of the swap
        // methods.
        EquipedButton.interactable = false;
    }

    /// <summary>
    /// Switches the panel into upgrade mode. It shows the stat upgrade buttons and the back button,
    /// and hides Buy, Equip, Equipped, Upgrade and Buy Bullets, so purchase actions can't be
    /// reached until the screen is rebuilt.
    /// </summary>
    public void upgradeButtonFunc()
    {
        _refsoundManager.PlayBtnSound();
        for (int i = 1; i < UpgradeBtns.Length; i++)
        {
            UpgradeBtns[i].gameObject.SetActive(true);
        }
        BuyButton.gameObject.SetActive(false);
        BackfromUpgrade.gameObject.SetActive(true);
        EquipedButton.gameObject.SetActive(false);
        EquipButton.gameObject.SetActive(false);
        BuyButton.gameObject.SetActive(false);
        UpgradeButton.gameObject.SetActive(false);
        BuyBulletsButton.gameObject.SetActive(false);

    }

    /// <summary>
    /// Opens the bullet shop prefab for the selected weapon at scale 1. If WeaponClicked is outside
    /// 1 to 5, no branch runs: no sound plays and this menu stays.
    /// </summary>
    public void BuybulletsFunc()
    {
        if (StoreRecord.WeaponClicked == 1)
        {
            _refsoundManager.PlayBtnSound();
            GameObject shopObj1 = Instantiate(Resources.Load("BuyBulletsPistol"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
            shopObj1.transform.parent = GameObject.Find("Canvas").transform;
            shopObj1.GetComponent<RectTransform>().localPosition = new Vector3(1f, 1f, 1f);
            shopObj1.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);

            Destroy(gameObject);
        }
        else if (StoreRecord.WeaponClicked == 2)
        {
            _refsoundManager.PlayBtnSound();
            GameObject shopObj1 = Instantiate(Resources.Load("BuyBulletsSniper"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
            shopObj1.transform.parent = GameObject.Find("Canvas").transform;
            shopObj1.GetComponent<RectTransform>().localPosition = new Vector3(1f, 1f, 1f);
            shopObj1.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);

            Destroy(gameObject);

        }
        else if (StoreRecord.WeaponClicked == 3)
        {

            _refsoundManager.PlayBtnSound();
            GameObject shopObj1 = Instantiate(Resources.Load("BuyBulletsMiniGun"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
            shopObj1.transform.parent = GameObject.Find("Canvas").transform;
            shopObj1.GetComponent<RectTransform>().localPosition = new Vector3(1f, 1f, 1f);
            shopObj1.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);

            Destroy(gameObject);

        }
        else if (StoreRecord.WeaponClicked == 4)
        {
            _refsoundManager.PlayBtnSound();
            GameObject shopObj1 = Instantiate(Resources.Load("BuyBulletsAk47"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
            shopObj1.transform.parent = GameObject.Find("Canvas").transform;
            shopObj1.GetComponent<RectTransform>().localPosition = new Vector3(1f, 1f, 1f);
            shopObj1.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);

            Destroy(gameObject);

        }
        else if (StoreRecord.WeaponClicked == 5)
        {
            _refsoundManager.PlayBtnSound();
            GameObject shopObj1 = Instantiate(Resources.Load("BuyBulletsBazuka"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
            shopObj1.transform.parent = GameObject.Find("Canvas").transform;
            shopObj1.GetComponent<RectTransform>().localPosition = new Vector3(1f, 1f, 1f);
            shopObj1.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);

            Destroy(gameObject);

        }

    }

    /// <summary>
    /// Previews a damage upgrade. At the slider maximum it shows MaxedOut; otherwise it raises the
    /// sliders, sets the pending price and opens the confirm popup. Nothing is saved or charged
    /// until YesUpgradeButtonFunc.
    /// </summary>
    public void DamageButton()
    {
        _refsoundManager.PlayBtnSound();
        // The >= test also catches a value clamped to the maximum by a previous step, since a
        // Unity Slider clamps value to maxValue.
        if (MainSliders[1].value >= MainSliders[1].maxValue)
        {
            MaxedOut.gameObject.SetActive(true);
        }
        else
        {
            // Example: from 40 the main slider becomes 60, and the back slider is set from that
            // new value plus 20, so 80, each clamped to its own maxValue.
            MainSliders[1].value = MainSliders[1].value + (20f);
            BackSliders[1].value = MainSliders[1].value + (20f);

            // The price is the same 124 for every stat button; YesUpgradeButtonFunc compares and
            // charges this value.
            num = 124;
            BuyItNow.text = num.ToString();
            UpgradePopUp.gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// Closes the MaxedOut popup only; sliders are left as they are.
    /// </summary>
    public void OkButtonMaxedOut()
    {
        _refsoundManager.PlayBtnSound();
        MaxedOut.gameObject.SetActive(false);
    }

    /// <summary>
    /// Range upgrade preview on slider 2, using the same flow as DamageButton.
    /// </summary>
    public void FireRateButton()
    {
        _refsoundManager.PlayBtnSound();
        if (MainSliders[2].value >= MainSliders[2].maxValue)
        {
            MaxedOut.gameObject.SetActive(true);
        }
        else
        {
            // The main slider rises by 10, and the back slider is set to the new main value plus
            // 20. Example: 30 gives main 40 and back 60.
            MainSliders[2].value = MainSliders[2].value + (10f);
            BackSliders[2].value = MainSliders[2].value + (20f);

            num = 124;
            BuyItNow.text = num.ToString();
            UpgradePopUp.gameObject.SetActive(true);

        }
    }

    /// <summary>
    /// Clip size preview on slider 3. Both sliders move in steps of 2, with back set to the new
    /// main value plus 2.
    /// </summary>
    public void ClipSizeButton()
    {
        _refsoundManager.PlayBtnSound();
        if (MainSliders[3].value >= MainSliders[3].maxValue)
        {
            MaxedOut.gameObject.SetActive(true);
        }
        else
        {
            MainSliders[3].value = MainSliders[3].value + (2f);
            BackSliders[3].value = MainSliders[3].value + (2f);

            num = 124;
            BuyItNow.text = num.ToString();
            UpgradePopUp.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Reload preview on slider 4, with the same steps of 20 as DamageButton.
    /// </summary>
    public void ReloadButton()
    {
        _refsoundManager.PlayBtnSound();
        if (MainSliders[4].value >= MainSliders[4].maxValue)
        {
            MaxedOut.gameObject.SetActive(true);
        }
        else
        {
            MainSliders[4].value = MainSliders[4].value + (20f);
            BackSliders[4].value = MainSliders[4].value + (20f);

            num = 124;
            BuyItNow.text = num.ToString();
            UpgradePopUp.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Confirms a pending upgrade. If the coins cover num, it charges them and saves the previewed
    /// sliders for the selected weapon; otherwise it shows MoneyPopup and reloads the stored
    /// values, undoing the preview.
    /// </summary>
    public void YesUpgradeButtonFunc()
    {
        _refsoundManager.PlayBtnSound();
        UpgradePopUp.gameObject.SetActive(false);

        // Example: with 200 coins and num 124 the upgrade goes through and leaves 76. With 100
        // coins it fails.
        if (GameRecord.CollectedCoins >= num)
        {
            GameRecord.CollectedCoins -= num;
            // Weapon numbers map one to one onto UpdateMydata; a WeaponClicked outside 1 to 5 is
            // charged but saves nothing.
            if (StoreRecord.WeaponClicked == 1)
            {
                UpdateMydata(1);
            }
            else if (StoreRecord.WeaponClicked == 2)
            {
                UpdateMydata(2);
            }
            else if (StoreRecord.WeaponClicked == 3)
            {
                UpdateMydata(3);
            }
            else if (StoreRecord.WeaponClicked == 4)
            {
                UpdateMydata(4);
            }
            else if (StoreRecord.WeaponClicked == 5)
            {
                UpdateMydata(5);
            }


        }
        else
        {
            {
                MoneyPopup.gameObject.SetActive(true);
                // Restoring from StoreRecord removes the unpaid slider increase from the screen.
                UpdateMySlidersOnAwake(StoreRecord.WeaponClicked);
            }
        }
        // Cleared in both outcomes so a later Yes without a new stat click compares against 0.
        num = 0;

    }

    /// <summary>
    /// Cancels the pending upgrade. It clears the price, closes the popup and reloads the selected
    /// weapon's stored values over the preview.
    /// </summary>
    public void NoUpgradeButtonFunc()
    {
        _refsoundManager.PlayBtnSound();
        num = 0;

        UpgradePopUp.gameObject.SetActive(false);

        UpdateMySlidersOnAwake(StoreRecord.WeaponClicked);
    }

    /// <summary>
    /// Saves all four main and back slider pairs into the StoreRecord fields for weapon index,
    /// where slider 2 feeds the Range fields. An index outside 1 to 5 writes nothing.
    /// </summary>
    public void UpdateMydata(int index)
    {
        if (index == 1)
        {
            StoreRecord.Damage_1 = MainSliders[1].value;
            StoreRecord.UpDamage_1 = BackSliders[1].value;

            StoreRecord.Range_1 = MainSliders[2].value;
            StoreRecord.UpRange_1 = BackSliders[2].value;

            StoreRecord.Clipsize_1 = MainSliders[3].value;
            StoreRecord.UpClipsize_1 = BackSliders[3].value;

            StoreRecord.Reload_1 = MainSliders[4].value;
            StoreRecord.UpReload_1 = BackSliders[4].value;
        }
        else if (index == 2)
        {
            StoreRecord.Damage_2 = MainSliders[1].value;
            StoreRecord.UpDamage_2 = BackSliders[1].value;

            StoreRecord.Range_2 = MainSliders[2].value;
            StoreRecord.UpRange_2 = BackSliders[2].value;

            StoreRecord.Clipsize_2 = MainSliders[3].value;
            StoreRecord.UpClipsize_2 = BackSliders[3].value;

            StoreRecord.Reload_2 = MainSliders[4].value;
            StoreRecord.UpReload_2 = BackSliders[4].value;
        }
        else if (index == 3)
        {
            StoreRecord.Damage_3 = MainSliders[1].value;
            StoreRecord.UpDamage_3 = BackSliders[1].value;

            StoreRecord.Range_3 = MainSliders[2].value;
            StoreRecord.UpRange_3 = BackSliders[2].value;

            StoreRecord.Clipsize_3 = MainSliders[3].value;
            StoreRecord.UpClipsize_3 = BackSliders[3].value;

            StoreRecord.Reload_3 = MainSliders[4].value;
            StoreRecord.UpReload_3 = BackSliders[4].value;
        }
        else if (index == 4)
        {
            StoreRecord.Damage_4 = MainSliders[1].value;
            StoreRecord.UpDamage_4 = BackSliders[1].value;

            StoreRecord.Range_4 = MainSliders[2].value;
            StoreRecord.UpRange_4 = BackSliders[2].value;

            StoreRecord.Clipsize_4 = MainSliders[3].value;
            StoreRecord.UpClipsize_4 = BackSliders[3].value;

            StoreRecord.Reload_4 = MainSliders[4].value;
            StoreRecord.UpReload_4 = BackSliders[4].value;
        }
        else if (index == 5)
        {
            StoreRecord.Damage_5 = MainSliders[1].value;
            StoreRecord.UpDamage_5 = BackSliders[1].value;

            StoreRecord.Range_5 = MainSliders[2].value;
            StoreRecord.UpRange_5 = BackSliders[2].value;

            StoreRecord.Clipsize_5 = MainSliders[3].value;
            StoreRecord.UpClipsize_5 = BackSliders[3].value;

            StoreRecord.Reload_5 = MainSliders[4].value;
            StoreRecord.UpReload_5 = BackSliders[4].value;
        }
    }

    /// <summary>
    /// Inverse of UpdateMydata: copies the four stored pairs for weapon index into the sliders.
    /// Called by every swap method and by both upgrade-confirm outcomes to discard previews. An
    /// index outside 1 to 5 leaves the sliders unchanged.
    /// </summary>
    public void UpdateMySlidersOnAwake(int index)
    {
        // Assigning Slider.value clamps to the slider's range, so a stored value outside it
        // displays clamped.
        if (index == 1)
        {
            MainSliders[1].value = StoreRecord.Damage_1;
            BackSliders[1].value = StoreRecord.UpDamage_1;

            MainSliders[2].value = StoreRecord.Range_1;
            BackSliders[2].value = StoreRecord.UpRange_1;

            MainSliders[3].value = StoreRecord.Clipsize_1;
            BackSliders[3].value = StoreRecord.UpClipsize_1;

            MainSliders[4].value = StoreRecord.Reload_1;
            BackSliders[4].value = StoreRecord.UpReload_1;
        }
        else if (index == 2)
        {
            MainSliders[1].value = StoreRecord.Damage_2;
            BackSliders[1].value = StoreRecord.UpDamage_2;

            MainSliders[2].value = StoreRecord.Range_2;
            BackSliders[2].value = StoreRecord.UpRange_2;

            MainSliders[3].value = StoreRecord.Clipsize_2;
            BackSliders[3].value = StoreRecord.UpClipsize_2;

            MainSliders[4].value = StoreRecord.Reload_2;
            BackSliders[4].value = StoreRecord.UpReload_2;
        }
        else if (index == 3)
        {
            MainSliders[1].value = StoreRecord.Damage_3;
            BackSliders[1].value = StoreRecord.UpDamage_3;

            MainSliders[2].value = StoreRecord.Range_3;
            BackSliders[2].value = StoreRecord.UpRange_3;

            MainSliders[3].value = StoreRecord.Clipsize_3;
            BackSliders[3].value = StoreRecord.UpClipsize_3;

            MainSliders[4].value = StoreRecord.Reload_3;
            BackSliders[4].value = StoreRecord.UpReload_3;
        }
        else if (index == 4)
        {
            MainSliders[1].value = StoreRecord.Damage_4;
            BackSliders[1].value = StoreRecord.UpDamage_4;

            MainSliders[2].value = StoreRecord.Range_4;
            BackSliders[2].value = StoreRecord.UpRange_4;

            MainSliders[3].value = StoreRecord.Clipsize_4;
            BackSliders[3].value = StoreRecord.UpClipsize_4;

            MainSliders[4].value = StoreRecord.Reload_4;
            BackSliders[4].value = StoreRecord.UpReload_4;
        }
        else if (index == 5)
        {
            MainSliders[1].value = StoreRecord.Damage_5;
            BackSliders[1].value = StoreRecord.UpDamage_5;

            MainSliders[2].value = StoreRecord.Range_5;
            BackSliders[2].value = StoreRecord.UpRange_5;

            MainSliders[3].value = StoreRecord.Clipsize_5;
            BackSliders[3].value = StoreRecord.UpClipsize_5;

            MainSliders[4].value = StoreRecord.Reload_5;
            BackSliders[4].value = StoreRecord.UpReload_5;
        }


    }

    /// <summary>
    /// Shared OK handler that closes both the not-enough-money popup and the locked popup,
    /// whichever is open.
    /// </summary>
    public void okbutton()
    {
        _refsoundManager.PlayBtnSound();
        MoneyPopup.gameObject.SetActive(false);
        LockedPopup.gameObject.SetActive(false);
    }
}
