/*
 * Pause overlay that mutes music on Start. Resume restores time scale and music, while Replay and
 * Home show an interstitial ad when an ad object exists, reset the enemy count and state flags,
 * and load the current scene or the menu.
 */
using UnityEngine;

public class PauseMenu : MonoBehaviour
{
    GoogleMobileAdsImplement _refGoogleMobileAdsImplement;
    void Start ()
    {
        PlayerPrefs.SetInt("Music", 0);
        _refGoogleMobileAdsImplement = FindObjectOfType<GoogleMobileAdsImplement>();
    }
	
	// Update is called once per frame
	void Update ()
    {
		
	}

    public void ResumeButton()
    {
        PlayerPrefs.SetInt("Music", 1);
        Time.timeScale = 1;
        GameRecord.gamePaused = false;
        Destroy(gameObject);
    }


    public void Replay()
    {
        if (_refGoogleMobileAdsImplement != null)
        {
            _refGoogleMobileAdsImplement.ShowInterstitial();
        }
        // Five enemies per level; for example, level 3 restores 15.
        GameRecord.tolalEnemies = GameRecord.SelectedLevel * 5;
        // Destroy takes effect at the end of the frame, so ResetValues and the scene load below
        // still run.
        Destroy(gameObject);
        ResetValues();
        Application.LoadLevel(Application.loadedLevel);
    }

    public void HomeButton()
    {
        if (_refGoogleMobileAdsImplement != null)
        {
            _refGoogleMobileAdsImplement.ShowInterstitial();
        }
        GameRecord.GamePlayed = true;
        GameRecord.tolalEnemies = GameRecord.SelectedLevel * 5;
        GameRecord.LevelInvoked = 1; 
        ResetValues();
        Application.LoadLevel("MenuScene");
    }

    void ResetValues()
    {
        PlayerPrefs.SetInt("Music", 1);
        GameRecord.gamePaused = false;
        GameRecord.gameFailed = false;
        GameRecord.gameCompleted = false;
        GameRecord.gameStarts = false;
    }
}
