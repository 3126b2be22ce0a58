/*
 * Runs the shop panel for the weapon with index 3. Awake reads StoreRecord and shows exactly one
 * of the Buy, Equip and Equipped buttons. The buy and equip handlers change StoreRecord and
 * GameRecord and switch those buttons in place. The navigation handlers replace this panel with
 * another prefab loaded from Resources. Start caches the sound manager that every navigation
 * handler uses for its click, so none of them may run before Start.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Minigun shop panel, weapon number 3. It has three states: equipped, bought but not equipped, and
/// not bought.
/// </summary>
public class MiniGunMenu : MonoBehaviour
{
    private soundManager _refsoundManager;
    public Button BuyButton;
    public Button EquipedButton;
    public Button EquipButton;
    private int index = 3;

    void Awake()
    {
        // Equipped wins over bought: when EquipedGun is 3, the Equipped state shows even if
        // MiniGunBought is not 1.
        if (index == StoreRecord.EquipedGun)
        {
            EquipedButton.gameObject.SetActive(true);
            EquipButton.gameObject.SetActive(false);
            BuyButton.gameObject.SetActive(false);
            // The Equipped button stays visible but can't be clicked, so it only marks the gun in
            // use.
            EquipedButton.interactable = false;
        }
        else if (StoreRecord.MiniGunBought == 1)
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
        }
    }
    void Start()
    {
        // Looked up once by tag; if no object carries the SoundManager tag, this line throws and
        // the click sound is never available.
        _refsoundManager = GameObject.FindGameObjectWithTag("SoundManager").GetComponent<soundManager>();
    }

    public void PistolButton()
    {
        Open("9mmMenu");
    }
    public void SniperButton()
    {
        Open("SniperMenu");
    }
    public void MiniGunButton()
    {
        Open("MiniGunMenu");
    }
    public void Ak47Button()
    {
        Open("Ak47Menu");
    }
    public void BazukaButton()
    {
        Open("BazukaMenu");
    }

    /// <summary>
    /// Costs 3500 coins and requires index 3 to be at most StoreRecord.UnlockedWeapon. Locked or
    /// too-poor attempts only log and change nothing.
    /// </summary>
    public void BuyButtonFunc()
    {
        // The lock test comes before the coin test. For example, with UnlockedWeapon at 2, 3 <= 2
        // fails and only the locked message is logged, whatever the coins.
        if (index <= StoreRecord.UnlockedWeapon)
        {
            // The comparison is >=, so exactly enough coins is enough. For example, with 4000
            // coins and a cost of 3500, the purchase leaves 500.
            if (GameRecord.CollectedCoins >= StoreRecord.Weapon3Cost)
            {
                StoreRecord.MiniGunBought = 1;
                GameRecord.CollectedCoins -= StoreRecord.Weapon3Cost;

                // After a purchase the gun is owned but not equipped, so the panel moves to the
                // Equip state rather than straight to Equipped.
                EquipedButton.gameObject.SetActive(false);
                EquipButton.gameObject.SetActive(true);
                BuyButton.gameObject.SetActive(false);
            }
            else
            {
                Debug.Log("Sorry!! Insufficient Coins");
            }
        }
        else
        {
            Debug.Log("Sorry!! Weapon is locked");
        }
    }

    public void BackButton()
    {
        _refsoundManager.PlayBtnSound();
        // Same steps as Open, except that StoreMenu is scaled to about 0.916 instead of 1.
        GameObject obj = Instantiate(Resources.Load("StoreMenu"), new Vector3(0, 0, 0), Quaternion.Euler(0f, 0f, 0f)) as GameObject;
        obj.transform.parent = GameObject.Find("Canvas").transform;
        obj.GetComponent<RectTransform>().localPosition = new Vector3(1f, 1f, 1f);
        obj.GetComponent<RectTransform>().localScale = new Vector3(0.9158578f, 0.9158579f, 0.9158579f);
        Destroy(gameObject);
    }

    public void EquipButtonFunc()
    {
        Debug.Log("Now you have equiped MiniGun");
        // Awake checks this value first, so from the next time the panel opens it shows the
        // Equipped state.
        StoreRecord.EquipedGun = index;

        // BuyButton is not touched here; in the bought state that shows the Equip button it is
        // already hidden.
        EquipedButton.gameObject.SetActive(true);
        EquipButton.gameObject.SetActive(false);
        EquipedButton.interactable = false;
    }
    public void UpgradeButton()
    {
        Open("UpgradeMiniGunMenu");
    }
    public void BuyBulletsFunction()
    {
        Open("BuyBulletsMiniGun");
    }

    /// <summary>
    /// Click sound, the named panel from Resources under Canvas at scale 1, then this panel goes.
    /// </summary>
    void Open(string menu)
    {
        _refsoundManager.PlayBtnSound();
        GameObject obj = Instantiate(Resources.Load(menu), new Vector3(0, 0, 0), Quaternion.Euler(0f, 0f, 0f)) as GameObject;
        obj.transform.parent = GameObject.Find("Canvas").transform;
        obj.GetComponent<RectTransform>().localPosition = new Vector3(1f, 1f, 1f);
        obj.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
        Destroy(gameObject);
    }
}
