using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents a native ad template that may/may not be loaded
    /// by AdLoader.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        /// <summary>
        /// Gets the product ID designating which product has been purchased.
        /// </summary>
        string ProductId { get; }

        /// <summary>
        /// Tells the current ICustomInAppPurchase about how its purchase
        /// has been resolved.
        /// </summary>
        /// <param name="resolution">Resolution.</param>
        void RecordResolution(PurchaseResolutionType resolution);
    }

    /// <summary>
    /// Handles the event where a custom InAppPurchase is resolved.
    /// </summary>
    public interface ICustomInAppPurchaseProcessor
    {
        /// <summary>
        /// This method is called when an in-app purchase has been sucessfully completed.
        /// </summary>
        /// <param name="purchase">Contains the ProductId for which the in-app purchase was completed
        /// and a callback to inform the library if your App was able to successfully record
        /// the purchase. </param>
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }

    /// <summary>
    /// Handles the event where a default InAppPurchase is resolved.
    /// </summary>
    public interface IDefaultInAppPurchaseProcessor
    {
        /// <summary>
        /// This method is called when an in-app purchase has been sucessfully completed.
        /// </summary>
        /// <param name="result">Contains the ProductId for which the in-app purchase was completed
        /// and a callback to inform the library if your App was able to successfully record
        /// the purchase. </param>
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        /// <summary>
        /// This method is called when the billing connector needs to determine if the in app product,
        /// specified by its SKU, is a valid in app purchase.
        /// </summary>
        /// <returns><c>true</c>, if the product has been defined and provisioned, <c>false</c> otherwise.</returns>
        /// <param name="sku">The id for the in-app product.</param>
        bool IsValidPurchase(string sku);

        /// <summary>
        /// On android, gets the public key for the default handler's application.
        /// </summary>
        /// <value>The android public key.</value>
        string AndroidPublicKey { get; }
    }

    /// <summary>
    /// A class representing an in app purchase that is recorded by our default handler.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// Gets the product ID designating which product has been purchased.
        /// </summary>
        string ProductId { get; }

        /// <summary>
        /// Finishes the purchase -- this should be called after informing the Google Mobile Ads library that
        /// the app has sucessfully recorded the purchase.
        /// </summary>
        void FinishPurchase();
    }

    /// <summary>
    /// Indicates the resolution result of an in-app purchase.
    /// </summary>
    public enum PurchaseResolutionType
    {
        /// <summary>
        /// Unsuccessful in recording an in-app purchase.
        /// </summary>
        Failure,

        /// <summary>
        /// Successful in recording the in-app purchase.
        /// </summary>
        Success,

        /// <summary>
        /// Cancelled by the user.
        /// </summary>
        Cancelled,

        /// <summary>
        /// Product is not tracked.
        /// </summary>
        InvalidProduct
    }

}
