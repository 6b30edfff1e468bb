/*
 * Four purchase outcomes, from Failure through InvalidProduct, valued 0 to 3.
 */
namespace GoogleMobileAds.Api
{
    public enum PurchaseResolutionType
    {
        Failure,
        Success,
        Cancelled,
        InvalidProduct
    }
}
