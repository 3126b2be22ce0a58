/*
 * Runs when the mission-complete screen starts. It reports the finished level to analytics,
 * unlocks the next level and possibly a weapon, and awards gold, XP and coins, showing them in the
 * screen's texts and stars. Its buttons show an interstitial ad if one is found, clear the shared
 * game-state flags, and load the menu or the gameplay scene again. Next first moves the selected
 * level and mission forward.
 */
using UnityEngine;
using UnityEngine.UI;

public class MissionComplete : MonoBehaviour
{
	public Image star1_1,star1_2,star2_1,star2_2;
	public Text money,gold,xp;
	GunController _GunController;
	private soundManager _refsoundManager;
	GoogleAnalyticsV4 ref_GoogleAnalyticsV4;
	GoogleMobileAdsImplement _refGoogleMobileAdsImplement;

	// Use this for initialization
	void Start ()
	{

		if (ref_GoogleAnalyticsV4 == null) 
		{
		
			ref_GoogleAnalyticsV4 = FindObjectOfType<GoogleAnalyticsV4>();
		}
		if (ref_GoogleAnalyticsV4 != null) {
			// Log Screen.
			ref_GoogleAnalyticsV4.LogScreen("MFSK_MissionComplete");
			// Log Event.
			ref_GoogleAnalyticsV4.LogEvent(
				new EventHitBuilder()
				.SetEventCategory( "MFSK: CompletedLevel: "+GameRecord.SelectedLevel )
					.SetEventAction( "MFSK_MissionComplete" ) );
		}
		_refGoogleMobileAdsImplement=FindObjectOfType<GoogleMobileAdsImplement>();

	
		if (GameRecord.SelectedLevel == GameRecord.OpenedLevel) 
		{
			if(GameRecord.OpenedLevel<30)
			{
				GameRecord.OpenedLevel++;

				// Weapons unlock every second level: if the threshold is 3, opening level 3
				// unlocks one weapon and moves the threshold to 5.
				if(GameRecord.OpenedLevel>=StoreRecord.WeaponUnLockLevel)
				{
					Debug.Log("Weapon Unlocked");
					StoreRecord.WeaponUnLockLevel+=2;
					StoreRecord.UnlockedWeapon++; //per 2, weapon will be unlocked
				}
				Debug.Log("Level Unlocked");
			}
			
		}

		// Finishing level 7 in time gives 14 gold. Otherwise no gold is given, and the flag is set
		// back to true so the next run starts as in time.
		if (GameRecord.Intimecompleted) 
		{
			star1_1.gameObject.SetActive(true);
			star1_2.gameObject.SetActive(false);
			gold.text=(GameRecord.SelectedLevel*2).ToString();
			StoreRecord.CollectedGold+=GameRecord.SelectedLevel*2;
		} else 
		{
			star1_1.gameObject.SetActive(false);
			star1_2.gameObject.SetActive(true);
			gold.text="0";
			GameRecord.Intimecompleted=true;
		}

		// Ending with at least 50 health awards XP equal to the mission number. Coins below are
		// always level times 50, so level 7 gives 350.
		if (GameRecord.Health >= 50) 
		{
			star2_1.gameObject.SetActive(true);
			star2_2.gameObject.SetActive(false);
			xp.text=GameRecord.SelectedMission.ToString();
			GameRecord.CalculatedXp+=GameRecord.SelectedMission;
		} else 
		{
			star2_1.gameObject.SetActive(false);
			star2_2.gameObject.SetActive(true);
			xp.text="0";
		}
		money.text=(GameRecord.SelectedLevel*50).ToString();
		GameRecord.CollectedCoins+=GameRecord.SelectedLevel*50;

		_GunController = FindObjectOfType<GunController> ();

	}
	
	// Update is called once per frame
	void Update ()
	{
	

	}
	public void Home()
	{
		if(_refGoogleMobileAdsImplement!=null)
		{
			_refGoogleMobileAdsImplement.ShowInterstitial();
		}
		
		GameRecord.GamePlayed = true;
		GameRecord.LevelInvoked = 1;

		ResetValues ();
		Application.LoadLevel ("MenuScene");
	}
	public void Replay()
	{
		if(_refGoogleMobileAdsImplement!=null)
		{
			_refGoogleMobileAdsImplement.ShowInterstitial();
		}
		ResetValues ();
		Application.LoadLevel (Application.loadedLevel);
	}
	public void Next()
	{
		if(_refGoogleMobileAdsImplement!=null)
		{
			_refGoogleMobileAdsImplement.ShowInterstitial();
		}
		// The current scene is reloaded, so the next level comes only from CompleteLevel changing
		// the shared selected level first.
		CompleteLevel ();
		ResetValues ();

		Application.LoadLevel (Application.loadedLevel);

	}
	void ResetValues()
	{

		GameRecord.gamePaused = false;
		GameRecord.gameFailed = false;
		GameRecord.gameCompleted = false;
		GameRecord.gameStarts = false;
	}


	#region levelSelection
	public void CompleteLevel ()
	{
		if(GameRecord.SelectedLevel==30)
		{
			Debug.Log("Congratulations!! all missions and their levels are completed !!");
		}
		if (GameRecord.SelectedLevel < 30) {
			// Levels run ten per mission up to 30. Finishing level 10 in mission 1 moves to
			// mission 2 and level 11, logged as level 1 of mission 2.
			if (GameRecord.SelectedLevel == GameRecord.SelectedMission * 10 && GameRecord.SelectedMission < 3) {
				GameRecord.SelectedMission++;

			}

			GameRecord.SelectedLevel++;
			Debug.Log ("Level" + ((GameRecord.SelectedLevel - 1) % 10 + 1) + " of mission " + GameRecord.SelectedMission + " is loaded");

		}
	}

	#endregion
}
