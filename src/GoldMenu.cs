/*
 * Drives a store page that sells gold and a medipack bundle for coins, lights one of several
 * background images and switches to other menus. Start hides the insufficient-coins popup, looks
 * up the sound manager and the optional ad component, and shows background 1. Each buy button
 * checks GameRecord.CollectedCoins against a fixed price, then either moves coins into StoreRecord
 * totals or shows the popup, which okbutton closes. The navigation buttons load a prefab from
 * Resources, place it under "Canvas" and destroy this menu; some show an interstitial ad first.
 */
using UnityEngine;
using UnityEngine.UI;

public class GoldMenu : MonoBehaviour {

    private soundManager _refsoundManager;

    /// <summary>
    /// Null when the scene has no GoogleMobileAdsImplement, which is why each use is guarded.
    /// </summary>
    private GoogleMobileAdsImplement _refGoogleMobileAdsImplement;

    public Image[] BGs;

    public Text Gold1cost;
    public Text Gold2cost;
    public Text Gold3cost;

    public Image Moneypopup;

    // Use this for initialization
    void Start()
    {
        Moneypopup.gameObject.SetActive(false);
        _refsoundManager = GameObject.FindGameObjectWithTag("SoundManager").GetComponent<soundManager>();
        _refGoogleMobileAdsImplement = FindObjectOfType<GoogleMobileAdsImplement>();

        // Starts at 1, so BGs[0] keeps whatever active state the scene gave it; of the rest, only
        // entry 1 stays on.
        for (int i = 1; i < BGs.Length; i++)
        {
            BGs[i].gameObject.SetActive(false);
        }

        // Needs at least two entries in BGs, or this index is out of range.
        BGs[1].gameObject.SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {
        // Rewritten every frame with the prices that BuyButton1 to BuyButton3 charge: 300, 600 and
        // 900.
        Gold1cost.text = 300.ToString();
        Gold2cost.text = 600.ToString();
        Gold3cost.text = 900.ToString();
    }

    /// <summary>
    /// button1, button2 and button3 run the same code; the index comes from the button's event
    /// argument and must be a valid BGs index; for example, 2 hides entries 1 onward and then shows
    /// BGs[2].
    /// </summary>
    public void button1(int index)
    {
        _refsoundManager.PlayBtnSound();

        for (int i = 1; i < BGs.Length; i++)
        {
            BGs[i].gameObject.SetActive(false);
        }

        BGs[index].gameObject.SetActive(true);

    }

    public void button2(int index)
    {
        _refsoundManager.PlayBtnSound();

        for (int i = 1; i < BGs.Length; i++)
        {
            BGs[i].gameObject.SetActive(false);
        }

        BGs[index].gameObject.SetActive(true);

    }

    public void button3(int index)
    {
        _refsoundManager.PlayBtnSound();

        for (int i = 1; i < BGs.Length; i++)
        {
            BGs[i].gameObject.SetActive(false);
        }

        BGs[index].gameObject.SetActive(true);

    }

    public void SheildButton()
    {
        _refsoundManager.PlayBtnSound();
        GameObject prefab = Instantiate(Resources.Load("Armor"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
        prefab.transform.parent = GameObject.Find("Canvas").transform;
        prefab.GetComponent<RectTransform>().localPosition = new Vector3(1, 1, 1);
        prefab.GetComponent<RectTransform>().localScale = new Vector3(0.9158578f, 0.9158579f, 0.9158579f);
        Destroy(this.gameObject);

    }

    public void MedikitButton()
    {
        _refsoundManager.PlayBtnSound();
        GameObject prefab = Instantiate(Resources.Load("health"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
        prefab.transform.parent = GameObject.Find("Canvas").transform;
        prefab.GetComponent<RectTransform>().localPosition = new Vector3(1, 1, 1);
        prefab.GetComponent<RectTransform>().localScale = new Vector3(0.9158578f, 0.9158579f, 0.9158579f);
        Destroy(this.gameObject);

    }

    public void GunButton()
    {
        // The ad is requested before the next menu is built, and the switch goes ahead whether or
        // not an ad component was found.
        if (_refGoogleMobileAdsImplement != null)
        {
            _refGoogleMobileAdsImplement.ShowInterstitial();
        }
        _refsoundManager.PlayBtnSound();

        GameObject prefab = Instantiate(Resources.Load("GunsMenu"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
        prefab.transform.parent = GameObject.Find("Canvas").transform;
        prefab.GetComponent<RectTransform>().localPosition = new Vector3(1, 1, 1);
        prefab.GetComponent<RectTransform>().localScale = new Vector3(0.9158578f, 0.9158579f, 0.9158579f);
        Destroy(this.gameObject);

    }

    public void BuyButton1()
    {
        _refsoundManager.PlayBtnSound();
        // Nothing changes unless the balance reaches the price; with 250 coins the popup opens and
        // both totals stay as they were.
        if (GameRecord.CollectedCoins >= 300)
        {
            StoreRecord.CollectedGold++;
            GameRecord.CollectedCoins -= 300;
        }
        else
        {
            Moneypopup.gameObject.SetActive(true);
            Debug.Log("you have Insufficient Coins");
        }
    }

    public void BuyButton2()
    {
        _refsoundManager.PlayBtnSound();
        if (GameRecord.CollectedCoins >= 600)
        {
            StoreRecord.CollectedGold += 2;
            GameRecord.CollectedCoins -= 600;
        }
        else
        {
            Moneypopup.gameObject.SetActive(true);
            Debug.Log("you have Insufficient Coins");
        }
    }

    /// <summary>
    /// Gold costs 300 coins apiece across all three packs, so 3 gold here cost 900.
    /// </summary>
    public void BuyButton3()
    {
        _refsoundManager.PlayBtnSound();
        if (GameRecord.CollectedCoins >= 900)
        {
            StoreRecord.CollectedGold += 3;
            GameRecord.CollectedCoins -= 900;
        }
        else
        {
            Moneypopup.gameObject.SetActive(true);
            Debug.Log("you have Insufficient Coins");
        }
    }

    /// <summary>
    /// Sells 4 medipacks for 1500 coins instead of gold; Update shows no label for this price.
    /// </summary>
    public void BuyButton4()
    {
        _refsoundManager.PlayBtnSound();
        if (GameRecord.CollectedCoins >= 1500)
        {
            StoreRecord.CollectedMedipacks += 4;
            GameRecord.CollectedCoins -= 1500;
        }
        else
        {
            Moneypopup.gameObject.SetActive(true);
            Debug.Log("you have Insufficient Coins");
        }
    }

    public void BackButton()
    {
        _refsoundManager.PlayBtnSound();
        if (_refGoogleMobileAdsImplement != null)
        {
            _refGoogleMobileAdsImplement.ShowInterstitial();
        }
        // Same prefab swap as the other navigation buttons, here back to "MainMenu".
        GameObject prefab = Instantiate(Resources.Load("MainMenu"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
        prefab.transform.parent = GameObject.Find("Canvas").transform;
        prefab.GetComponent<RectTransform>().localPosition = new Vector3(1, 1, 1);
        prefab.GetComponent<RectTransform>().localScale = new Vector3(0.9158578f, 0.9158579f, 0.9158579f);
        Destroy(this.gameObject);
    }

    public void NextButton()
    {
        _refsoundManager.PlayBtnSound();
        if (_refGoogleMobileAdsImplement != null)
        {
            _refGoogleMobileAdsImplement.ShowInterstitial();
        }
        GameObject prefab = Instantiate(Resources.Load("MissionMenu"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
        prefab.transform.parent = GameObject.Find("Canvas").transform;
        prefab.GetComponent<RectTransform>().localPosition = new Vector3(1, 1, 1);
        prefab.GetComponent<RectTransform>().localScale = new Vector3(0.9158578f, 0.9158579f, 0.9158579f);
        Destroy(this.gameObject);
    }

    /// <summary>
    /// Closes the insufficient-coins popup that a failed purchase opens.
    /// </summary>
    public void okbutton()
    {
        _refsoundManager.PlayBtnSound();
        Moneypopup.gameObject.SetActive(false);
    }
}
