/*
 * Drives a level-select panel for the chosen mission. Awake paints each level button as locked or
 * unlocked from GameRecord progress, and Start hides the popups, finds the ad and sound helpers
 * and disables Next. Update rewrites the description and reward texts every frame from
 * GameRecord.LevelInvoked and StoreRecord.EquipedGun. InvokNextButton reveals the description and
 * enables Next, whose handler passes the level to ButtonFunction; that either starts loading the
 * game or shows the locked popup.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelSelection : MonoBehaviour
{
    public Sprite level_locked;
    public Sprite level_unlocked;
    public Button[] levelBtn1;
    public Image LockedPopup;
    public GameObject NoLevelPopup;
    private soundManager _refsoundManager;

    public const string path = "Items";

    int num=0;

    int num2=0;

    string gunName;

    public Text Discription;

    public Text money;
    public Text gold;
    public Text xp;



    GoogleMobileAdsImplement _refGoogleMobileAdsImplement;
    
    public Button NextBtn;

    void Awake()
    {

        // Each mission owns ten levels, so the progress counter is shifted by 10 per mission
        // before comparing: with OpenedLevel 13 and mission 2, buttons 1 to 3 get the unlocked
        // sprite and the rest the locked one.
        if (GameRecord.SelectedMission == 1)
        {
            // Index 0 is never repainted, and button i stands for level i within the mission.
            for (int i = 1; i < levelBtn1.Length; i++)
            {
                if (i <= GameRecord.OpenedLevel)
                {
                    levelBtn1[i].GetComponent<Image>().sprite = level_unlocked;
                }
                else
                {
                    levelBtn1[i].GetComponent<Image>().sprite = level_locked;
                }
            }
        }
        else if (GameRecord.SelectedMission == 2)
        {
            for (int i = 1; i < levelBtn1.Length; i++)
            {
                if (i <= GameRecord.OpenedLevel - 10)
                {
                    levelBtn1[i].GetComponent<Image>().sprite = level_unlocked;
                }
                else
                {
                    levelBtn1[i].GetComponent<Image>().sprite = level_locked;
                }
            }
        }
        else if (GameRecord.SelectedMission == 3)
        {
            for (int i = 1; i < levelBtn1.Length; i++)
            {
                if (i <= GameRecord.OpenedLevel - 20)
                {
                    levelBtn1[i].GetComponent<Image>().sprite = level_unlocked;
                }
                else
                {
                    levelBtn1[i].GetComponent<Image>().sprite = level_locked;
                }
            }
        } 
    }

    public void ShareButton()
    {
        _refsoundManager.PlayBtnSound();
        Application.OpenURL("https://www.google.com/");
    }

    public void BtnRateUs()
    {
        _refsoundManager.PlayBtnSound();
        Application.OpenURL("https://store.example/apps/details?id=com.example.navalgame");
    }


    // Use this for initialization
    void Start()
    {
        Discription.gameObject.SetActive(false);
        LockedPopup.gameObject.SetActive(false);
        NoLevelPopup.gameObject.SetActive(true);
        // _refsoundManager is assigned here, not in Awake, so the button handlers rely on Start
        // having run first.
        _refGoogleMobileAdsImplement = FindObjectOfType<GoogleMobileAdsImplement>();
        _refsoundManager = GameObject.FindGameObjectWithTag("SoundManager").GetComponent<soundManager>();
        // Next stays disabled until InvokNextButton is called.
        NextBtn.interactable = false;
    }

    public void BackButton()
    {
        _refsoundManager.PlayBtnSound();
        if (_refGoogleMobileAdsImplement != null)
        {
            _refGoogleMobileAdsImplement.ShowInterstitial();
        }
        // Same screen swap as the other menus: instantiate the prefab, parent it to the Canvas,
        // set local position and scale, then destroy this panel.
        GameObject re = Instantiate(Resources.Load("MissionMenu"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
        re.transform.parent = GameObject.Find("Canvas").transform;
        ((Transform)re.GetComponent<RectTransform>()).localPosition = new Vector3(1, 1, 1);
        ((Transform)re.GetComponent<RectTransform>()).localScale = new Vector3(0.9158578f, 0.9158579f, 0.9158579f);
        Destroy(this.gameObject);

    }

    public void StoreButton()
    {
        _refsoundManager.PlayBtnSound();
        GameObject gunsmenuIns = Instantiate(Resources.Load("StoreMenu"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
        gunsmenuIns.transform.parent = GameObject.Find("Canvas").transform;
        ((Transform)gunsmenuIns.GetComponent<RectTransform>()).localPosition = new Vector3(1, 1, 1);
        ((Transform)gunsmenuIns.GetComponent<RectTransform>()).localScale = new Vector3(0.9158578f, 0.9158579f, 0.9158579f);
        Destroy(this.gameObject);
    }

    void Update()
    {
        num = GameRecord.LevelInvoked;
        num2 = StoreRecord.EquipedGun;

        // Gun ids 1 to 5 map to display names, and any other id leaves gunName at its previous
        // value, which starts as null.
        if (num2 == 1)
        {
            gunName = "SHOTGUN!!";
        }
        else if(num2 == 2)
        {
            gunName = "SNIPER!!";
        }
        else if(num2 == 3)
        {
            gunName = "MINIGUN!!";
        }
        else if (num2 == 4)
        {
            gunName = "AK47!!";
        }
        else if (num2 == 5)
        {
            gunName = "BAZUKA!!";
        }
        Discription.text = "Mission : " + GameRecord.SelectedMission + "\n" + "Level : " + GameRecord.LevelInvoked + "\n" + gunName;

        // Rewards scale with the invoked level: level 7 shows 350 money and 14 gold, while xp is
        // fixed at 5.
        money.text = (num*50).ToString();
        gold.text = (num*2).ToString();
        xp.text = "5";

    }

    public void InvokNextButton()
    {
        NoLevelPopup.gameObject.SetActive(false);
        Discription.gameObject.SetActive(true);
        NextBtn.interactable = true;
    }

    public void NextButtonFunc()
    {
        _refsoundManager.PlayBtnSound();
        if (_refGoogleMobileAdsImplement != null)
        {
            _refGoogleMobileAdsImplement.ShowInterstitial();
        }
        ButtonFunction(GameRecord.LevelInvoked);
    }


    public void ButtonFunction(int index)
    {

        // A level at or below GameRecord.OpenedLevel is accepted as given, with no per-mission
        // offset. It is stored as GameRecord.SelectedLevel, a loading screen is laid over the
        // Canvas, and playgame runs five seconds later. Otherwise the locked popup is shown.
        if (index <= GameRecord.OpenedLevel)
      {
                GameRecord.SelectedLevel = index;
                GameObject loading_ins = Instantiate(Resources.Load("LoadingScrean"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
                loading_ins.transform.parent = GameObject.Find("Canvas").transform;
                ((Transform)loading_ins.GetComponent<RectTransform>()).localPosition = new Vector3(1, 1, 1);
                ((Transform)loading_ins.GetComponent<RectTransform>()).localScale = new Vector3(1, 1, 1);
                // Invoke finds playgame by its name string, so renaming that method would stop
                // this delayed call from reaching it.
                Invoke("playgame", 5);
      }
        else
        {
            LockedPopup.gameObject.SetActive(true);
        }

    }

    public void playgame()
    {
        Application.LoadLevel("PlayGame");
    }

    /// <summary>
    /// Closes the locked popup that ButtonFunction opens.
    /// </summary>
    public void okbutton()
    {
        _refsoundManager.PlayBtnSound();
        LockedPopup.gameObject.SetActive(false);
    }
}
