using System;

namespace UnityEngine.Purchasing.Security
{
    public class AppleReceipt
    {
        public string bundleID;
        public AppleInAppPurchaseReceipt[] inAppPurchaseReceipts;
    }

    public class AppleInAppPurchaseReceipt : IPurchaseReceipt
    {
        public string productID;
        public string transactionID;
        public DateTime purchaseDate;
    }

    public class AppleReceiptParser
    {
        /// <summary>
        /// Parse the receipt
        /// </summary>
        public AppleReceipt Parse(byte[] receiptData)
        {
            throw new InvalidOperationException("Stubbed code removed");
        }
    }
}
