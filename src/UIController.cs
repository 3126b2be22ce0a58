/*
 * Drives the in-game HUD: it picks which mission object to show, counts down the level timer,
 * tracks ammo for the selected gun, applies damage to the player's health slider and spawns the
 * objective, pause, failure, completion and rating pop-ups. Most state is shared through the
 * static GameRecord and StoreRecord fields, which other scripts set (for example Swapflag and
 * reloadmini) and this script polls in Update. Awake runs first: it sets the timer, fills the clip
 * and clears the start flag through StartPopUp. After that, button handlers and enemy shots change
 * Bullets and health, and Update redraws the text and bullet images from those values.
 */
using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds.Api;

public class UIController : MonoBehaviour {

	int index = 1;
    public GameObject mission1;
    public GameObject mission2;
    public GameObject mission3;

    /// <summary>
    /// True while the trigger button is held, set by istriggerpressed and cleared by
    /// istriggerrelease; while it is true, Update fires one round per frame.
    /// </summary>
    public bool minitrigger;
    /// <summary>
    /// Seconds counted while GameRecord.reloadmini is set; at 10 the gun 3 clip is refilled, and
    /// bulletupdatemini resets this to 0.
    /// </summary>
    public float delay;

    public Button btn1;
    public Button btn2;

    bool saftyFlag = false;
    public Button firebutton;
    public Button minibutton;
    public Animator _anim;
	// UI Propertiest
	float timeRemaining = 60f ;
	public Text timeRemaining_txt;
	string minutes;
	string seconds;
	public Slider Helth;
    public Text medipackCount;
    public Text healthCount;


    public soundManager _refsoundManager;

    public Image blood;
    public Button medikitBtn;

    //bullet images
    public Text bulletcounttxt;
    public Image[] BulletImgs;


    // Counting bullets in UI
    float Totalbullets;
    /// <summary>
    /// Rounds left in the current clip; Update shows one BulletImgs entry per round, counting from
    /// index 1, so these loops never switch index 0.
    /// </summary>
    float Bullets;
    int totalmedikits;
    GunController _refGunController;

    public MyGuns _refmyguns;
    public MyGuns _myguns;
    public Text enemycount;

	void Awake(){

        _refsoundManager = GameObject.FindGameObjectWithTag("SoundManager").GetComponent<soundManager>();
        _refmyguns = FindObjectOfType<MyGuns>();

        // Exactly one mission object is shown for missions 1 to 3; any other value leaves all
        // three as they are in the scene.
        if (GameRecord.SelectedMission == 1){
            mission1.gameObject.SetActive(true);
            mission2.gameObject.SetActive(false);
            mission3.gameObject.SetActive(false);
          }
          if (GameRecord.SelectedMission == 2){
            mission1.gameObject.SetActive(false);
            mission2.gameObject.SetActive(true);
            mission3.gameObject.SetActive(false);
          }
          if (GameRecord.SelectedMission == 3){
            mission1.gameObject.SetActive(false);
            mission2.gameObject.SetActive(false);
            mission3.gameObject.SetActive(true);
          }

        blood.gameObject.SetActive(false);
    if (GameRecord.SelectedLevel != 1)
        {
            // Any level other than 1 adds 15 s per level number to the 60 s default, so level 3
            // starts with 60 + 3 × 15 = 105 s, shown as 01 : 45.
            timeRemaining = timeRemaining + (GameRecord.SelectedLevel * 15f);

        }
        else if (GameRecord.SelectedLevel == 1){ timeRemaining = 60f;}
        index = 1;
        btn1.interactable = false;
        _refGunController = FindObjectOfType<GunController>();
        saftyFlag = false;
        bulletupdate();
        // StartPopUp clears GameRecord.gameStarts, so the countdown in Update stays frozen until
        // something sets that flag again.
        StartPopUp();


        // Bullets UI update
        for (int i = 1; i < BulletImgs.Length; i++)
        {
            // Hide every bullet image from index 1 up, then show the first Bullets of them again,
            // so the HUD matches the clip that bulletupdate just filled.
            BulletImgs[i].gameObject.SetActive(false);
        }
        for (int i = 1; i <= Bullets; i++)
        {
            BulletImgs[i].gameObject.SetActive(true);
        }
        medikitBtn.interactable = false;
        // The medipack count at level start, used as the denominator in the medipack text.
        totalmedikits = StoreRecord.CollectedMedipacks;
    }

    void Update()
    {

        // Holding the trigger fires one round per frame rather than one per tap.
        if (minitrigger == true)
        {
            FireButtonFunc();
        }
        if (GameRecord.reloadmini == true)
        {
            // Counts a 10 s pause after gun 3 runs dry; bulletupdatemini then refills the clip and
            // zeroes the counter.
            delay = delay + Time.deltaTime;
            if (delay >= 10)
            {
                bulletupdatemini();
                GameRecord.reloadmini = false;
            }

        }




        // timer

        if (GameRecord.gameStarts == true && GameRecord.gamePaused == false && GameRecord.gameFailed == false && GameRecord.gameCompleted == false)
        {
            if (timeRemaining > 0)
            {
                timeRemaining -= Time.deltaTime;
                // Example: 105.4 s gives Floor(105.4 / 60) = 1 and Floor(105.4 % 60) = 45, shown
                // as 01 : 45.
                minutes = (Mathf.Floor(timeRemaining / 60)).ToString("00");
                seconds = (Mathf.Floor(timeRemaining % 60)).ToString("00");
            }
            else if (timeRemaining <= 0)
            {
                timeRemaining = 0;
                // At zero the timer holds at 0 and clears GameRecord.Intimecompleted; the mission
                // is not ended here.
                GameRecord.Intimecompleted = false;
            }
            minutes = (Mathf.Floor(timeRemaining / 60)).ToString("00");
            seconds = (Mathf.Floor(timeRemaining % 60)).ToString("00");

            timeRemaining_txt.text = (minutes + " : " + seconds);
        }

        if (GameRecord.Swapflag == true)
        {
            // A gun swap sets Swapflag; refilling here and then clearing the flag applies the swap
            // once.
            swapbulletupdate();
            GameRecord.Swapflag = false;
        }

        // The blood overlay is hidden every frame, so when DecreaseHealthfactor turns it on, it
        // shows only until the next Update.
        blood.gameObject.SetActive(false);

        // Update Bullet Count
        bulletcounttxt.text = (Bullets.ToString());
        for (int i = 1; i < BulletImgs.Length; i++)
        {
            BulletImgs[i].gameObject.SetActive(false);
        }
        for (int i = 1; i <= Bullets; i++)
        {
            BulletImgs[i].gameObject.SetActive(true);
        }

        // Shows the medipacks left against the count taken in Awake, e.g. 2/3 after one of three
        // is used.
        medipackCount.text = StoreRecord.CollectedMedipacks.ToString() + "/" + totalmedikits.ToString();
        healthCount.text = Helth.value.ToString() + "%";
        // Health is copied to GameRecord.Health every frame so other scripts can read the current
        // value.
        GameRecord.Health = Helth.value;

        enemycount.text = "Enemies: " + GameRecord.tolalEnemies.ToString();
    }

    void bulletupdate()
    {
        // Fills the clip from the store clip size for the selected gun; gun 5 holds one round, and
        // any other gun number keeps the previous Totalbullets. Refilling also turns the fire
        // button back on after FireButtonFunc has turned it off on an empty clip.
        if (GameRecord.SelectedGun == 1){Totalbullets = StoreRecord.Clipsize_1;}
        else if (GameRecord.SelectedGun == 2){Totalbullets = StoreRecord.Clipsize_2;}
        else if (GameRecord.SelectedGun == 3){Totalbullets = StoreRecord.Clipsize_3;}
        else if (GameRecord.SelectedGun == 4){Totalbullets = StoreRecord.Clipsize_4;}
        else if (GameRecord.SelectedGun == 5){Totalbullets = 1;}
        firebutton.interactable = true;
        Bullets = Totalbullets;
    }

    void swapbulletupdate()
    {
        // Works like bulletupdate, except that swapping to gun 3 gives an empty clip; the next
        // fire attempt then starts the timed reload in Update.
        if (GameRecord.SelectedGun == 1) { Totalbullets = StoreRecord.Clipsize_1; }
        else if (GameRecord.SelectedGun == 2) { Totalbullets = StoreRecord.Clipsize_2; }
        else if (GameRecord.SelectedGun == 3) { Totalbullets = 0; }
        else if (GameRecord.SelectedGun == 4) { Totalbullets = StoreRecord.Clipsize_4; }
        else if (GameRecord.SelectedGun == 5) { Totalbullets = 1; }
        firebutton.interactable = true;
        Bullets = Totalbullets;
    }

    public void FireButtonFunc(){
        // Each call spends one round and signals the gun through GameRecord.FireButton; the
        // held-trigger branch also cancels any pending gun 3 reload.
        if (Bullets > 0 && minitrigger == false)
        {
            Debug.Log("MiniTriggerFalse");
            Bullets--;
            GameRecord.FireButton = 1;
        }
        else if (Bullets > 0 && minitrigger == true)
        {
            Debug.Log("MiniTriggerTrue");
            Bullets--;
            GameRecord.FireButton = 1;
            GameRecord.reloadmini = false;

        }
        else
        {
            // With no rounds left the fire button is turned off and, for gun 3 only, the timed
            // reload starts.
            firebutton.interactable = false;
            if (GameRecord.SelectedGun == 3){GameRecord.reloadmini = true;}
        }
    }

    public void bulletupdatemini()
    {

        Bullets = StoreRecord.Clipsize_3;
        GameRecord.reloadmini = false;
        delay = 0;
    }

    public void istriggerpressed(){
        // Pressing and releasing the trigger also starts and stops the gun animation on the MyGuns
        // found in Awake.
        minitrigger = true;
        _refmyguns.animationplay();
    }

    public void istriggerrelease(){
        minitrigger = false;
        _refmyguns.animationstop();
    }

	public void ReloadButtonFunc(){
		GameRecord.ReloadButton = 1;
        // A reload refills the clip at once from the clip size and sets GameRecord.ReloadButton
        // for the gun script.
        bulletupdate();
    }

	public void SwitchButtonFunc(){
		GameRecord.SwithButton = 1;
	}

	public void pauseButton(){
		GameRecord.gamePaused = true;
		// The Pause prefab is loaded from a Resources folder and placed under the GamePlayUICanvas
		// object at local position (1,1,1) and unit scale; the other pop-ups here follow the same
		// steps.
		GameObject instantiated = Instantiate(Resources.Load("Pause"),
			new Vector3(0,0,0),
			Quaternion.Euler(0, 0, 0)) as GameObject;

		instantiated.transform.parent = GameObject.Find("GamePlayUICanvas").transform;
        instantiated.GetComponent<RectTransform> ().localPosition = new Vector3 (1f, 1f, 1f);
        instantiated.GetComponent<RectTransform> ().localScale = new Vector3 (1f, 1f, 1f);
	}

	public void decresehealth(){
		// A direct hit costs 15 points, then DecreaseHealthfactor takes its armor-based extra,
		// e.g. 50 → 35 → 33.25 with no armor.
		Helth.value -= 15f;
		DecreaseHealthfactor ();
	}

    public void DecreaseHealthfactor()
    {
        // The extra loss depends on the equipped armor: 1.5, 1 and 0.5 points for armor 1, 2 and
        // 3, and 1.75 with none. This loss and the blood overlay apply only while health is above
        // 0.
        if (Helth.value > 0)
        {
            blood.gameObject.SetActive(true);
            _refsoundManager.PlayerDamageFunc();
            if (StoreRecord.EquipedArmor == 1)
            {  Helth.value -= 1.5f; }
            else if (StoreRecord.EquipedArmor == 2)
            { Helth.value -= 1f; }
            else if (StoreRecord.EquipedArmor == 3)
            { Helth.value -= 0.5f; }
            else { Helth.value -= 1.75f; }
        }
        // The medikit button turns on once health is 50 or below and at least one medipack is
        // held.
        if (Helth.value <= 50 && StoreRecord.CollectedMedipacks > 0) {medikitBtn.interactable = true;}
        if (Helth.value <= 0) {
            GameRecord.gameFailed = true;
            GameObject instantiated = Instantiate(Resources.Load("MissionFailed"),
                                                  new Vector3(0, 0, 0),
                                                  Quaternion.Euler(0, 0, 0)) as GameObject;

            instantiated.transform.parent = GameObject.Find("GamePlayUICanvas").transform;
            instantiated.GetComponent<RectTransform>().localPosition = new Vector3(1f, 1f, 1f);
            instantiated.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);

            // videoCounter goes up by one per failure until it reaches 4 and stays there, so from
            // the fourth failure on, every failure also shows the award pop-up.
            if(GameRecord.videoCounter < 4)
			{
				GameRecord.videoCounter ++;
			}
			
			if(GameRecord.videoCounter == 4)
			{
                GameObject award = Instantiate(Resources.Load("AwardPopUp"),
                                                      new Vector3(0, 0, 0),
                                                      Quaternion.Euler(0, 0, 0)) as GameObject;

                award.transform.parent = GameObject.Find("GamePlayUICanvas").transform;
                award.GetComponent<RectTransform>().localPosition = new Vector3(1f, 1f, 1f);
                award.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
               
            }
        }
    }

    public void HelthButton()
    {
        // Refills health to the slider maximum and uses one medipack, keeping the count from going
        // below 0.
        Helth.value = Helth.maxValue;
        medikitBtn.interactable = false;
        StoreRecord.CollectedMedipacks--;

        if (StoreRecord.CollectedMedipacks <= 0) { StoreRecord.CollectedMedipacks = 0;}
    }

	// pop ups

	public void StartPopUp(){
        GameRecord.gameStarts = false;
        GameObject instantiated = Instantiate(Resources.Load("Objective"),
			new Vector3(0,0,0),
			Quaternion.Euler(0, 0, 0)) as GameObject;

		instantiated.transform.parent = GameObject.Find("GamePlayUICanvas").transform;
        instantiated.GetComponent<RectTransform> ().localPosition = new Vector3 (1f, 1f, 1f);
        instantiated.GetComponent<RectTransform> ().localScale = new Vector3 (1f, 1f, 1f);
	}

	public void MissionCompleted(){

        _refsoundManager.MissionCompleteSoundFunc();
        GameRecord.gameCompleted = true;
		GameObject instantiated = Instantiate(Resources.Load("MissionCompleted"),
			new Vector3(0,0,0),
			Quaternion.Euler(0, 0, 0)) as GameObject;

		instantiated.transform.parent = GameObject.Find("GamePlayUICanvas").transform;
        instantiated.GetComponent<RectTransform> ().localPosition = new Vector3 (1f, 1f, 1f);
        instantiated.GetComponent<RectTransform> ().localScale = new Vector3 (1f, 1f, 1f);

        // The rating pop-up appears over the completion screen only while GameRecord.RateUsCounter
        // is 0.
        if (GameRecord.RateUsCounter == 0)
        {
            GameObject rateUspopUp = Instantiate(Resources.Load("RateUsPopUp"),
            new Vector3(0, 0, 0),
            Quaternion.Euler(0, 0, 0)) as GameObject;

            rateUspopUp.transform.parent = GameObject.Find("GamePlayUICanvas").transform;
            rateUspopUp.GetComponent<RectTransform>().localPosition = new Vector3(1f, 1f, 1f);
            rateUspopUp.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
        }


    }
}
