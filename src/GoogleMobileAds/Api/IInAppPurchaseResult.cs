/*
 * A purchase outcome carrying its product id, with FinishPurchase for the receiver to call.
 */
namespace GoogleMobileAds.Api
{
    public interface IInAppPurchaseResult
    {
        string ProductId { get; }

        void FinishPurchase();
    }
}
