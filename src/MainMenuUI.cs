/*
 * Main menu panel. It animates a scan image that bounces vertically between two marker objects,
 * seeds default music and sound preferences and starts background music. Each button either opens
 * an external link or spawns another menu panel that replaces this one. Settings, exit and store
 * also show an interstitial when an ad helper is present in the scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainMenuUI : MonoBehaviour
{
    private soundManager _refsoundManager;
    GoogleMobileAdsImplement _refGoogleMobileAdsImplement;


    public Image ScanImage; 
    public GameObject downpos;
    public GameObject uppos;
    bool dnFlag;
    bool upFlag;

    // Use this for initialization
    void Start()
    {
        // Starting at the lower marker makes the first Update hit the lower-bound check, which
        // sets dnFlag so the image begins moving upward.
        ScanImage.transform.position = downpos.transform.position;
        _refGoogleMobileAdsImplement = FindObjectOfType<GoogleMobileAdsImplement>();
        _refsoundManager = GameObject.FindGameObjectWithTag("SoundManager").GetComponent<soundManager>();

        // When a key is missing it is written as 1, so after the first launch both preferences
        // exist and are on.
        if (!PlayerPrefs.HasKey("Music"))
        {
            PlayerPrefs.SetInt("Music", 1);
        }
        if (!PlayerPrefs.HasKey("Sound"))
        {
            PlayerPrefs.SetInt("Sound", 1);
        }

        _refsoundManager = GameObject.FindGameObjectWithTag("SoundManager").GetComponent<soundManager>();
        if (_refsoundManager != null)
        {
            _refsoundManager.BgMusic();
        }
    }

    void Update()
    {
        // upFlag moves the image down and dnFlag moves it up, each at 50 units per second scaled
        // by frame time, which is about 0.83 units per frame at 60 fps.
        if (upFlag)
        {
            ScanImage.transform.position = new Vector2(ScanImage.transform.position.x, ScanImage.transform.position.y - 50f * (Time.deltaTime));
        }
        if (dnFlag)
        {
            ScanImage.transform.position = new Vector2(ScanImage.transform.position.x, ScanImage.transform.position.y + 50f * (Time.deltaTime));
        }
        // The bound checks run after the move, so the image may pass a marker by one frame's step
        // before its direction flips.
        if (ScanImage.transform.position.y >= uppos.transform.position.y)
        {
            upFlag = true;
            dnFlag = false;
        }

        if (ScanImage.transform.position.y <= downpos.transform.position.y)
        {
            upFlag = false;
            dnFlag = true;
        }
    }


    public void ShareButton()
    {
        _refsoundManager.PlayBtnSound();
        Application.OpenURL("https://www.google.com/");
    }
    public void RateusButton()
    {
        _refsoundManager.PlayBtnSound();
        Application.OpenURL("https://store.example/apps/details?id=com.example.navalgame");
    }
    public void MoreGamesButton()
    {
        _refsoundManager.PlayBtnSound();
        Application.OpenURL("https://store.example/apps/developer?id=Example+Studio");
    }

    public void SettingButton()
    {
        _refsoundManager.PlayBtnSound();
        if (_refGoogleMobileAdsImplement != null)
        {
            _refGoogleMobileAdsImplement.ShowInterstitial();
        }
        // Screen swap: the new prefab is parented to the Canvas, its local position and scale are
        // overwritten, and this panel is destroyed so the new one replaces it.
        GameObject settingIns = Instantiate(Resources.Load("SettingMenu"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
        settingIns.transform.parent = GameObject.Find("Canvas").transform;
        ((Transform)settingIns.GetComponent<RectTransform>()).localPosition = new Vector3(1, 1, 1);
       ((Transform)settingIns.GetComponent<RectTransform>()).localScale = new Vector3(1, 1, 1);
        Destroy(this.gameObject); 
    }

    public void ExitButton()
    {
        if (_refsoundManager != null)
        {
            _refsoundManager.PlayBtnSound();
        }
        if (_refGoogleMobileAdsImplement != null)
        {
            _refGoogleMobileAdsImplement.ShowInterstitial();
        }
        // ExitMenu is spawned at scale 1, as SettingMenu is, rather than the 0.9158 scale used for
        // MainMenu and the mission and store panels.
        GameObject re = Instantiate(Resources.Load("ExitMenu"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
        re.transform.parent = GameObject.Find("Canvas").transform;
        re.GetComponent<Transform>().localPosition = new Vector3(1, 1, 1);
        re.GetComponent<Transform>().localScale = new Vector3(1, 1, 1);
        Destroy(this.gameObject);

    }

    /// <summary>
    /// Opens the mission carousel in place of this panel.
    /// </summary>
    public void playbutton()
    {
        _refsoundManager.PlayBtnSound(); 
        GameObject missionIns = Instantiate(Resources.Load("MissionMenu"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
        missionIns.transform.parent = GameObject.Find("Canvas").transform;
        ((Transform)missionIns.GetComponent<RectTransform>()).localPosition = new Vector3(1, 1, 1);
        ((Transform)missionIns.GetComponent<RectTransform>()).localScale = new Vector3(0.9158578f, 0.9158579f, 0.9158579f);
        Destroy(this.gameObject);
    }

    public void StoreButton()
    {
        // Here the interstitial is requested before the click sound, the reverse of the order in
        // the other handlers.
        if (_refGoogleMobileAdsImplement != null)
        {
            _refGoogleMobileAdsImplement.ShowInterstitial();
        }
        _refsoundManager.PlayBtnSound();
        GameObject gunsmenuIns = Instantiate(Resources.Load("GunsMenu"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
        gunsmenuIns.transform.parent = GameObject.Find("Canvas").transform;
        ((Transform)gunsmenuIns.GetComponent<RectTransform>()).localPosition = new Vector3(1, 1, 1);
        ((Transform)gunsmenuIns.GetComponent<RectTransform>()).localScale = new Vector3(0.9158578f, 0.9158579f, 0.9158579f);
        Destroy(this.gameObject);
    }
}
