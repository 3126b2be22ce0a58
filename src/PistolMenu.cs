/*
 * Shop panel for weapon number 1. On creation it shows either a disabled Equipped button or an
 * Equip button, chosen from the shared StoreRecord.EquipedGun value. Equipping writes 1 into that
 * value, and buying checks StoreRecord.UnlockedWeapon and spends 100 of GameRecord.CollectedCoins.
 * Each other handler plays the click sound and creates another menu prefab from Resources under
 * the object named Canvas. It then destroys this panel, so navigation replaces the panel instead
 * of stacking it.
 */
using UnityEngine;
using UnityEngine.UI;

public class PistolMenu : MonoBehaviour
{
    private soundManager _refsoundManager;
    public Button EquipedButton;
    public Button EquipButton;

    /// <summary>
    /// Weapon number this panel stands for. It is compared with StoreRecord.EquipedGun and
    /// StoreRecord.UnlockedWeapon, and written into EquipedGun on equip.
    /// </summary>
    private int index = 1;
    void Awake()
    {
        // Runs when the prefab is instantiated, so a panel created after an equip shows the
        // current state. The Equipped button is left non-interactable, so pressing it does
        // nothing.
        if (index == StoreRecord.EquipedGun)
        {
            EquipedButton.gameObject.SetActive(true);
            EquipButton.gameObject.SetActive(false);
            EquipedButton.interactable = false;

        }
        else
        {
            EquipedButton.gameObject.SetActive(false);
            EquipButton.gameObject.SetActive(true);
        }

    }
    void Start()
    {
        // Looked up by tag each time a panel starts, and the click handlers below need it. If no
        // object carries the SoundManager tag, this line throws and later clicks hit a null
        // reference.
        _refsoundManager = GameObject.FindGameObjectWithTag("SoundManager").GetComponent<soundManager>();

    }

    public void PistolButton()
    {
        _refsoundManager.PlayBtnSound();
        GameObject obj = Instantiate(Resources.Load("9mmMenu"), new Vector3(0, 0, 0), Quaternion.Euler(0f, 0f, 0f)) as GameObject;
        // Assigning parent keeps the world position. Local position and scale are therefore set
        // afterwards, which places the panel relative to Canvas.
        obj.transform.parent = GameObject.Find("Canvas").transform;
        obj.GetComponent<RectTransform>().localPosition = new Vector3(1f, 1f, 1f);
        obj.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
        // Destroy takes effect at the end of the frame, so the new panel is fully set up before
        // this one goes away.
        Destroy(gameObject);
    }
    public void SniperButton()
    {

        _refsoundManager.PlayBtnSound();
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

    public void BuyButtonFunc()
    {
        // Needs index 1 unlocked and at least 100 coins. On success it increments
        // StoreRecord.EquipedGun by one instead of assigning it, e.g. 1 becomes 2, and coins drop
        // from 150 to 50. Failures only log, and the buttons are not refreshed in either case.
        if (index <= StoreRecord.UnlockedWeapon)
        {
            if (GameRecord.CollectedCoins >= 100)
            {
                StoreRecord.EquipedGun++;
                GameRecord.CollectedCoins -= 100;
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
        // Going back to the store uses the same non-unit scale as StoreMenu's own placements,
        // unlike the 1,1,1 used between weapon panels.
        obj.GetComponent<RectTransform>().localScale = new Vector3(0.9158578f, 0.9158579f, 0.9158579f);
        Destroy(gameObject);
    }

    /// <summary>
    /// Switches the panel to the equipped look right away without waiting for a new Awake. Unlike
    /// the navigation handlers, it plays no click sound.
    /// </summary>
    public void EquipButtonFunc()
    {
        Debug.Log("Now you have equiped Pistol");
        StoreRecord.EquipedGun = index;

        EquipedButton.gameObject.SetActive(true);
        EquipButton.gameObject.SetActive(false);
        EquipedButton.interactable = false;


    }
    public void UpgradeButton()
    {
        _refsoundManager.PlayBtnSound();
        GameObject obj = Instantiate(Resources.Load("UpgradePistolMenu"), new Vector3(0, 0, 0), Quaternion.Euler(0f, 0f, 0f)) as GameObject;
        obj.transform.parent = GameObject.Find("Canvas").transform;
        obj.GetComponent<RectTransform>().localPosition = new Vector3(1f, 1f, 1f);
        obj.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
        Destroy(gameObject);

    }
    public void BuyBulletsFunction()
    {

        _refsoundManager.PlayBtnSound();
        GameObject obj = Instantiate(Resources.Load("BuyBulletsPistol"), new Vector3(0, 0, 0), Quaternion.Euler(0f, 0f, 0f)) as GameObject;
        obj.transform.parent = GameObject.Find("Canvas").transform;
        obj.GetComponent<RectTransform>().localPosition = new Vector3(1f, 1f, 1f);
        obj.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
        Destroy(gameObject);
    }
}
