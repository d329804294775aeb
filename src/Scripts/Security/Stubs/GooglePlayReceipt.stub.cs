/*
 * Defines the receipt shapes that validation returns. IPurchaseReceipt is an empty marker shared
 * by GooglePlayReceipt and AppleInAppPurchaseReceipt. GooglePlayReceipt's settable properties are
 * filled by JSON deserialization.
 */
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
        /// <summary>
        /// Values are numeric and 3 has no member.
        /// </summary>
        Deferred = 4
    }

    // Google-specific receipt type
    public class GooglePlayReceipt : IPurchaseReceipt
    {
        public string productID
        {
            get; set;
        }

        public string transactionID
        {
            get; set;
        }

        public string orderID
        {
            get; set;
        }

        public string packageName
        {
            get; set;
        }
        public string purchaseToken
        {
            get; set;
        }
        /// <summary>
        /// CrossPlatformValidator overwrites this from purchaseTime after deserialization.
        /// </summary>
        public System.DateTime purchaseDate
        {
            get; set;
        }
        public GooglePurchaseState purchaseState
        {
            get; set;
        }
    }
}
