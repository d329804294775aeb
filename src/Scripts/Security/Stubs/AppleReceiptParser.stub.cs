using System;

namespace UnityEngine.Purchasing.Security
{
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
