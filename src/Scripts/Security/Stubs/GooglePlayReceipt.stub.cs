using System;


namespace UnityEngine.Purchasing.Security
{
    public interface IPurchaseReceipt { }

    // types of purchase objects returned by Google Play Store
    public enum GooglePurchaseState
    {
        Purchased = 0,
        Cancelled = 1,
        Refunded = 2,
        Deferred = 4
    }

    // Google-specific receipt type
    public class GooglePlayReceipt : IPurchaseReceipt
    {
        public string productID
        {
            get { throw new InvalidOperationException("Stubbed code removed"); }
        }

        public string transactionID
        {
            get { throw new InvalidOperationException("Stubbed code removed"); }
        }

        public string orderID
        {
            get { throw new InvalidOperationException("Stubbed code removed"); }
        }

        public string packageName
        {
            get { throw new InvalidOperationException("Stubbed code removed"); }
        }
        public string purchaseToken
        {
            get { throw new InvalidOperationException("Stubbed code removed"); }
        }
        public System.DateTime purchaseDate
        {
            get { throw new InvalidOperationException("Stubbed code removed"); }
        }
        public GooglePurchaseState purchaseState
        {
            get { throw new InvalidOperationException("Stubbed code removed"); }
        }
    }
}
