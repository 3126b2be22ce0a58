/*
 * Runs a medikit store page built like the gold page. Start hides the insufficient-coins popup,
 * finds the sound manager and the optional ad component, and shows background 1 of BGs. Buy
 * buttons compare GameRecord.CollectedCoins with a fixed price, then either add to
 * StoreRecord.CollectedMedipacks and take the coins, or open the popup for okbutton to close.
 * Navigation buttons swap this screen for another prefab under "Canvas", most of them after an
 * interstitial ad when one is available.
 */
using UnityEngine;
using UnityEngine.UI;

public class HealthMenu : MonoBehaviour {

    private soundManager _refsoundManager;

    private GoogleMobileAdsImplement _refGoogleMobileAdsImplement;

    public Image[] BGs;

    public Text kit1cost;
    public Text kit2cost;
    public Text kit3cost;

    public Image Moneypopup;

    // Use this for initialization
    void Start()
    {
        Moneypopup.gameObject.SetActive(false);
        _refsoundManager = GameObject.FindGameObjectWithTag("SoundManager").GetComponent<soundManager>();
        // Null when the scene has no GoogleMobileAdsImplement; every call site checks it before
        // use.
        _refGoogleMobileAdsImplement = FindObjectOfType<GoogleMobileAdsImplement>();

        // BGs[0] keeps the state the scene gave it; entries from 1 up are cleared before one is
        // shown, so only one of them stays on.
        for (int i = 1; i < BGs.Length; i++)
        {
            BGs[i].gameObject.SetActive(false);
        }

        BGs[1].gameObject.SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {
        // Prices written every frame match BuyButton1 to BuyButton3: 750 for 1 kit, 1200 for 2 and
        // 2000 for 3.
        kit1cost.text = 750.ToString();
        kit2cost.text = 1200.ToString();
        kit3cost.text = 2000.ToString();
    }

    /// <summary>
    /// button1 to button3 share one body; the argument must be a valid BGs index, so 3, for
    /// example, hides entries 1 upward and then shows BGs[3].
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

    /// <summary>
    /// Shows an interstitial if one is available, then replaces this page with "GoldMenu"; here the
    /// sound plays before the ad call, while GunButton plays it after.
    /// </summary>
    public void GoldButton()
    {
        _refsoundManager.PlayBtnSound();
        if (_refGoogleMobileAdsImplement != null)
        {
            _refGoogleMobileAdsImplement.ShowInterstitial();
        }
        GameObject prefab = Instantiate(Resources.Load("GoldMenu"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
        prefab.transform.parent = GameObject.Find("Canvas").transform;
        prefab.GetComponent<RectTransform>().localPosition = new Vector3(1, 1, 1);
        prefab.GetComponent<RectTransform>().localScale = new Vector3(0.9158578f, 0.9158579f, 0.9158579f);
        Destroy(this.gameObject);
    }

    public void GunButton()
    {
        _refsoundManager.PlayBtnSound();
        if (_refGoogleMobileAdsImplement != null)
        {
            _refGoogleMobileAdsImplement.ShowInterstitial();
        }
        GameObject prefab = Instantiate(Resources.Load("GunsMenu"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
        prefab.transform.parent = GameObject.Find("Canvas").transform;
        prefab.GetComponent<RectTransform>().localPosition = new Vector3(1, 1, 1);
        prefab.GetComponent<RectTransform>().localScale = new Vector3(0.9158578f, 0.9158579f, 0.9158579f);
        Destroy(this.gameObject);
    }

    public void BuyButton1()
    {
        // This purchase requests an interstitial before the coin check, so the ad call happens
        // whether or not the purchase succeeds.
        if (_refGoogleMobileAdsImplement != null)
        {
            _refGoogleMobileAdsImplement.ShowInterstitial();
        }
        _refsoundManager.PlayBtnSound();
        // With 800 coins the purchase leaves 50 and adds one medipack; with 700 nothing changes
        // and the popup opens.
        if (GameRecord.CollectedCoins >= 750)
        {
            StoreRecord.CollectedMedipacks++;
            GameRecord.CollectedCoins -= 750;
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
        if (GameRecord.CollectedCoins >= 1200)
        {
            StoreRecord.CollectedMedipacks += 2;
            GameRecord.CollectedCoins -= 1200;
        }
        else
        {
            Moneypopup.gameObject.SetActive(true);
            Debug.Log("you have Insufficient Coins");
        }
    }

    public void BuyButton3()
    {
        _refsoundManager.PlayBtnSound();
        if (GameRecord.CollectedCoins >= 2000)
        {
            StoreRecord.CollectedMedipacks += 3;
            GameRecord.CollectedCoins -= 2000;
        }
        else
        {
            Moneypopup.gameObject.SetActive(true);
            Debug.Log("you have Insufficient Coins");
        }
    }

    /// <summary>
    /// Gives 4 kits for 1500 coins, the same bundle and price as BuyButton4 on the gold page;
    /// Update shows no label for this price.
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
        if (_refGoogleMobileAdsImplement != null)
        {
            _refGoogleMobileAdsImplement.ShowInterstitial();
        }
        _refsoundManager.PlayBtnSound();
        GameObject prefab = Instantiate(Resources.Load("MainMenu"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
        prefab.transform.parent = GameObject.Find("Canvas").transform;
        prefab.GetComponent<RectTransform>().localPosition = new Vector3(1, 1, 1);
        prefab.GetComponent<RectTransform>().localScale = new Vector3(0.9158578f, 0.9158579f, 0.9158579f);
        Destroy(this.gameObject);
    }

    /// <summary>
    /// Switches to "MissionMenu" after the optional ad; unlike the other handlers, it plays no
    /// button sound.
    /// </summary>
    public void NextButton()
    {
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
    /// Closes the popup that a failed purchase opens; coins and medipacks stay as they are.
    /// </summary>
    public void okbutton()
    {
        _refsoundManager.PlayBtnSound();
        Moneypopup.gameObject.SetActive(false);
    }

}
