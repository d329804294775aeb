using System;
using System.Security.Cryptography.X509Certificates;

namespace UnityEngine.Purchasing.Security
{
    public class AppleValidator
    {
        public AppleReceipt Validate(byte[] receiptData)
        {
            throw new InvalidOperationException("Stub not swapped for implementation");
        }
    }
}
