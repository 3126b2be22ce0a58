using UnityEngine;

/// <summary>
/// Button handler that asks the scene's ad component for an interstitial ad; nothing happens if no
/// such component exists.
/// </summary>
public class BtnClick : MonoBehaviour {

  	private GoogleMobileAdsImplement _refGoogleMobileAdsImplement; 

	// Use this for initialization
	void Start () {

		_refGoogleMobileAdsImplement = FindObjectOfType<GoogleMobileAdsImplement> (); 

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void BtnPressed(){


		if (_refGoogleMobileAdsImplement != null) {

			//Show Ad here once my dear
			_refGoogleMobileAdsImplement.ShowInterstitial (); 

		}




	}
}
