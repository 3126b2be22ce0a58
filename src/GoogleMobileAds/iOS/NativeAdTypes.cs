namespace GoogleMobileAds.iOS
{
    /// <summary>
    /// Represents the types of native ads available on iOS.
    /// </summary>
    public struct NativeAdTypes
    {
        /// <summary>
        /// One flag per native ad kind; any combination may be set together.
        /// </summary>
        public bool CustomTemplateAd;

        public bool AppInstallAd;

        public bool ContentAd;
    }
}
