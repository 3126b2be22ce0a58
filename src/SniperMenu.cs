/*
 * Shop panel for weapon number 2 with three button states: Buy, Equip and Equipped. Awake picks
 * the state from StoreRecord.EquipedGun and StoreRecord.sniperBought. Buying sets sniperBought to
 * 1 and spends 3000 of GameRecord.CollectedCoins, and equipping writes 2 into EquipedGun. Each
 * state change toggles the three buttons directly, so the panel updates without being rebuilt. The
 * remaining handlers play the click sound from the manager found in Start, create another menu
 * prefab under Canvas and destroy this panel.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Sniper shop panel, weapon number 2. It has three states: equipped, bought but not equipped, and
/// not bought.
/// </summary>
public class SniperMenu : MonoBehaviour
{
    private soundManager _refsoundManager;
    public Button BuyButton;
    public Button EquipedButton;
    public Button EquipButton;
    /// <summary>
    /// Compared with StoreRecord.EquipedGun and UnlockedWeapon, and written into EquipedGun on
    /// equip.
    /// </summary>
    private int index = 2;

    void Awake()
    {
        // Equipped wins over bought: a sniper that is both bought and equipped shows only the
        // disabled Equipped button.
        if (index == StoreRecord.EquipedGun)
        {
            EquipedButton.gameObject.SetActive(true);
            EquipButton.gameObject.SetActive(false);
            BuyButton.gameObject.SetActive(false);
            EquipedButton.interactable = false;

        }
        else if (StoreRecord.sniperBought == 1 && index != StoreRecord.EquipedGun)
        {
            // The second test of the else-if always holds here, because the first branch already
            // took equality, so only sniperBought == 1 decides. Any other sniperBought value, such
            // as 0, falls to the Buy state.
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

        // Every click handler except the buy and equip ones uses this reference, so they rely on
        // Start having run first.
        _refsoundManager = GameObject.FindGameObjectWithTag("SoundManager").GetComponent<soundManager>();
    }

    // Update is called once per frame
    void Update()
    {

    }


    public void PistolButton()
    {

        _refsoundManager.PlayBtnSound();
        GameObject obj = Instantiate(Resources.Load("9mmMenu"), new Vector3(0, 0, 0), Quaternion.Euler(0f, 0f, 0f)) as GameObject;
        // Parent is set before the local position and scale because assigning parent keeps the
        // world position. The later local values then place the panel relative to Canvas.
        obj.transform.parent = GameObject.Find("Canvas").transform;
        obj.GetComponent<RectTransform>().localPosition = new Vector3(1f, 1f, 1f);
        obj.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
        Destroy(gameObject);
    }
    public void SniperButton()
    {

        _refsoundManager.PlayBtnSound();
        // Loads this same panel again. The new copy runs Awake and recomputes its button state,
        // and this copy is destroyed at the end of the frame.
        GameObject obj = Instantiate(Resources.Load("SniperMenu"), new Vector3(0, 0, 0), Quaternion.Euler(0f, 0f, 0f)) as GameObject;
        obj.transform.parent = GameObject.Find("Canvas").transform;
        obj.GetComponent<RectTransform>().localPosition = new Vector3(1f, 1f, 1f);
        obj.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
        Destroy(gameObject);
    }
    public void MiniGunButton()
    {

        _refsoundManager.PlayBtnSound();
        GameObject obj = Instantiate(Resources.Load("MiniGunMenu"), new Vector3(0, 0, 0), Quaternion.Euler(0f, 0f, 0f)) as GameObject;
        obj.transform.parent = GameObject.Find("Canvas").transform;
        obj.GetComponent<RectTransform>().localPosition = new Vector3(1f, 1f, 1f);
        obj.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
        Destroy(gameObject);
    }
    public void Ak47Button()
    {

        _refsoundManager.PlayBtnSound();
        GameObject obj = Instantiate(Resources.Load("Ak47Menu"), new Vector3(0, 0, 0), Quaternion.Euler(0f, 0f, 0f)) as GameObject;
        obj.transform.parent = GameObject.Find("Canvas").transform;
        obj.GetComponent<RectTransform>().localPosition = new Vector3(1f, 1f, 1f);
        obj.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
        Destroy(gameObject);
    }
    public void BazukaButton()
    {

        _refsoundManager.PlayBtnSound();
        GameObject obj = Instantiate(Resources.Load("BazukaMenu"), new Vector3(0, 0, 0), Quaternion.Euler(0f, 0f, 0f)) as GameObject;
        obj.transform.parent = GameObject.Find("Canvas").transform;
        obj.GetComponent<RectTransform>().localPosition = new Vector3(1f, 1f, 1f);
        obj.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
        Destroy(gameObject);
    }
    /// <summary>
    /// Costs 3000 coins and requires index 2 to be at most StoreRecord.UnlockedWeapon. Locked or
    /// too-poor attempts only log and change nothing.
    /// </summary>
    public void BuyButtonFunc()
    {
        // Example: with UnlockedWeapon 2 and 3500 coins, the purchase leaves 500 coins and
        // switches to the Equip state. With UnlockedWeapon 1 it logs that the weapon is locked,
        // whatever the coins.
        if (index <= StoreRecord.UnlockedWeapon)
        {
            if (GameRecord.CollectedCoins >= 3000)
            {
                StoreRecord.sniperBought = 1;
                GameRecord.CollectedCoins -= 3000;

                // Only the buttons change here. EquipedGun is untouched, so the player still has
                // to press Equip.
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
        GameObject obj = Instantiate(Resources.Load("StoreMenu"), new Vector3(0, 0, 0), Quaternion.Euler(0f, 0f, 0f)) as GameObject;
        obj.transform.parent = GameObject.Find("Canvas").transform;
        obj.GetComponent<RectTransform>().localPosition = new Vector3(1f, 1f, 1f);
        // Same non-unit scale that StoreMenu uses for its placements, whereas weapon panels use
        // 1,1,1.
        obj.GetComponent<RectTransform>().localScale = new Vector3(0.9158578f, 0.9158579f, 0.9158579f);
        Destroy(gameObject);
    }


    /// <summary>
    /// Makes weapon 2 the equipped gun. The Buy button is not touched, since Equip is only
    /// reachable after a purchase.
    /// </summary>
    public void EquipButtonFunc()
    {
        Debug.Log("Now you have equiped Sniper");
        // Overwrites whichever gun was equipped. Another weapon panel shows the change only when
        // next instantiated, since it reads the state in Awake.
        StoreRecord.EquipedGun = index;

        EquipedButton.gameObject.SetActive(true);
        EquipButton.gameObject.SetActive(false);
        EquipedButton.interactable = false;


    }
    public void UpgradeButton()
    {

        _refsoundManager.PlayBtnSound();
        GameObject obj = Instantiate(Resources.Load("UpgradeSniperMenu"), new Vector3(0, 0, 0), Quaternion.Euler(0f, 0f, 0f)) as GameObject;
        obj.transform.parent = GameObject.Find("Canvas").transform;
        obj.GetComponent<RectTransform>().localPosition = new Vector3(1f, 1f, 1f);
        obj.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
        Destroy(gameObject);
    }
    public void BuyBulletsFunction()
    {

        _refsoundManager.PlayBtnSound();
        GameObject obj = Instantiate(Resources.Load("BuyBulletsSniper"), new Vector3(0, 0, 0), Quaternion.Euler(0f, 0f, 0f)) as GameObject;
        obj.transform.parent = GameObject.Find("Canvas").transform;
        obj.GetComponent<RectTransform>().localPosition = new Vector3(1f, 1f, 1f);
        obj.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
        Destroy(gameObject);
    }
}
