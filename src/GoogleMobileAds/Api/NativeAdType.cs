using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Enumerates native ad types.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// Custom format ads.
        /// </summary>
        CustomTemplate
    }
}
