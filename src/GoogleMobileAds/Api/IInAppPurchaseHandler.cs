namespace GoogleMobileAds.Api
{
    /// <summary>
    /// An interface that contains all callbacks required for AdMob in-app purchase ads.
    /// </summary>
    public interface IInAppPurchaseHandler
    {
        /// <summary>
        /// Callback invoked when purchase has finished (either success or cancel).
        /// </summary>
        /// <param name="result"> The result of the purchase.</param>
        void OnInAppPurchaseFinished(IInAppPurchaseResult result);

        /// <summary>
        /// Callback invoked to check if the purchase is valid.
        /// </summary>
        /// <returns>
        /// <c>true</c>, if the purchase is valid; otherwise, <c>false</c>.
        /// </returns>
        /// <param name="sku">The SKU of the purchased product.</param>
        bool IsValidPurchase(string sku);

        /// <summary>
        /// Gets your app's Android public key.
        /// </summary>
        /// <value> Your app's Android public key.</value>
        string AndroidPublicKey { get; }
    }
}
