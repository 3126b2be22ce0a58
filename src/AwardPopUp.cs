/*
 * Handles the two buttons of a reward prompt. Accepting resets GameRecord.videoCounter and asks
 * the ads object found at Start for a reward video, declining asks it for an interstitial, and
 * either button then destroys the prompt.
 */
using UnityEngine;

public class AwardPopUp : MonoBehaviour {



	private GoogleMobileAdsImplement _refGoogleMobileAdsImplement; 

	// Use this for initialization
	void Start () {

		_refGoogleMobileAdsImplement = FindObjectOfType<GoogleMobileAdsImplement> (); 

		
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	public void watchButton ()
	{
		GameRecord.videoCounter = 0;
		if (_refGoogleMobileAdsImplement != null) {

			_refGoogleMobileAdsImplement.ShowRewardBasedVideo (); 
		
		}
		Destroy(gameObject);
	}

	public void NoButton ()
	{ 
		if(_refGoogleMobileAdsImplement != null) {

			_refGoogleMobileAdsImplement.ShowInterstitial (); 
			}

		Destroy (gameObject);
	}
}
