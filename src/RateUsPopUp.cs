/*
 * Rating prompt in which either button shows an interstitial ad when an ad object exists and
 * closes the popup; Yes also opens the store page and sets RateUsCounter to 1.
 */
using UnityEngine;

public class RateUsPopUp : MonoBehaviour
{
    GoogleMobileAdsImplement _refGoogleMobileAdsImplement;
    void Start ()
    {
        _refGoogleMobileAdsImplement = FindObjectOfType<GoogleMobileAdsImplement>();
    }
	
	// Update is called once per frame
	void Update ()
    {
		
	}

    public void YesButton()
    {
        if (_refGoogleMobileAdsImplement != null)
        {
            _refGoogleMobileAdsImplement.ShowInterstitial();
        }
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.sampleapp");
        GameRecord.RateUsCounter = 1;
        Destroy(gameObject);
    }

    public void NoButton()
    {
        if (_refGoogleMobileAdsImplement != null)
        {
            _refGoogleMobileAdsImplement.ShowInterstitial();
        }
        Destroy(gameObject);
    }
}
