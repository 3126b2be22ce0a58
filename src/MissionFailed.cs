/*
 * Runs when the mission-failed screen starts, reporting the failed level to analytics and finding
 * the ad component. Each button shows an interstitial ad if one is available, refills the shared
 * enemy count, clears the game-state flags, and loads the same scene or the menu. Store also sets
 * storeFlag for the menu scene.
 */
using UnityEngine;

public class MissionFailed : MonoBehaviour
{
	GoogleAnalyticsV4 ref_GoogleAnalyticsV4;
	GoogleMobileAdsImplement _refGoogleMobileAdsImplement;

	void Start ()
	{
		if (ref_GoogleAnalyticsV4 == null) 
		{
			
			ref_GoogleAnalyticsV4 = FindObjectOfType<GoogleAnalyticsV4>();
		}
		if (ref_GoogleAnalyticsV4 != null) {
			// Log Screen.
			ref_GoogleAnalyticsV4.LogScreen("MFSK_MissionFailed");
			// Log Event.
			ref_GoogleAnalyticsV4.LogEvent(
				new EventHitBuilder()
				.SetEventCategory( "MFSK: FailedLevel: "+GameRecord.SelectedLevel )
				.SetEventAction( "MFSK_MissionFailed" ) );
		}
		_refGoogleMobileAdsImplement=FindObjectOfType<GoogleMobileAdsImplement>();

	}
	public void Replay()
	{
		if(_refGoogleMobileAdsImplement!=null)
		{
			_refGoogleMobileAdsImplement.ShowInterstitial();
		}
		// The enemy count is five per level, so level 4 restarts with 20.
		GameRecord.tolalEnemies = GameRecord.SelectedLevel * 5;
		// Unity destroys the object at the end of the frame, so the lines after this still run.
		Destroy(this.gameObject);
		ResetValues();
		Application.LoadLevel (Application.loadedLevel);

	}
	public void Home()
	{
		if(_refGoogleMobileAdsImplement!=null)
		{
			_refGoogleMobileAdsImplement.ShowInterstitial();
		}
		GameRecord.GamePlayed=true;
		GameRecord.tolalEnemies = GameRecord.SelectedLevel * 5;
		GameRecord.LevelInvoked = 1;
		ResetValues();
		Application.LoadLevel ("MenuScene");
	}
	public void Store()
	{
		if(_refGoogleMobileAdsImplement!=null)
		{
			_refGoogleMobileAdsImplement.ShowInterstitial();
		}
		GameRecord.tolalEnemies = GameRecord.SelectedLevel * 5;
		GameRecord.LevelInvoked = 1;
		GameRecord.storeFlag = true;
		
	
		
		ResetValues ();
		Application.LoadLevel ("MenuScene");
	}
	void ResetValues()
	{
		
		GameRecord.gamePaused = false;
		GameRecord.gameFailed = false;
		GameRecord.gameCompleted = false;
		GameRecord.gameStarts = false;
	}


	void Update ()
	{

	}
}
