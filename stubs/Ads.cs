// Stand-ins for the game's ad and analytics plug-ins (GoogleMobileAdsImplement, GoogleAnalyticsV4,
// EventHitBuilder). There is no ad or analytics network here: each request is logged, no ad is
// shown and no reward is given.
using UnityEngine;

public class GoogleMobileAdsImplement : MonoBehaviour
{
    public void ShowInterstitial()
    {
        Debug.Log("Ads: interstitial requested");
    }

    public void ShowRewardBasedVideo()
    {
        Debug.Log("Ads: rewarded video requested");
    }
}

public class GoogleAnalyticsV4 : MonoBehaviour
{
    public void LogScreen(string title)
    {
        Debug.Log("Analytics: screen " + title);
    }

    public void LogEvent(EventHitBuilder builder)
    {
        Debug.Log("Analytics: event " + builder.category + " / " + builder.action);
    }
}

public class EventHitBuilder
{
    internal string category;
    internal string action;

    public EventHitBuilder SetEventCategory(string eventCategory)
    {
        category = eventCategory;
        return this;
    }

    public EventHitBuilder SetEventAction(string eventAction)
    {
        action = eventAction;
        return this;
    }
}
