/*
 * Checks the receipt's CMS signature, throwing CryptographicException on mismatch, then hands the
 * same bytes to AppleReceiptParser; passing true skips certificate-chain validation.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Pkcs;

namespace UnityEngine.Purchasing.Security
{
    public class AppleValidator
    {
        public AppleReceipt Validate(byte[] receiptData)
        {
            var cms = new SignedCms();
            cms.Decode(receiptData);
            cms.CheckSignature(true);
            return new AppleReceiptParser().Parse(receiptData);
        }
    }
}
