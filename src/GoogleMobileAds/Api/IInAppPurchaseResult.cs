namespace GoogleMobileAds.Api
{
    /// <summary>
    /// An interface that contains information about an in-app purchase.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// This function is called to finish the purchase.
        /// </summary>
        void FinishPurchase();

        /// <summary>
        /// Gets the identifier of the purchased product.
        /// </summary>
        string ProductId { get; }
    }
}
