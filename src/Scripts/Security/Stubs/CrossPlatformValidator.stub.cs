/*
 * Routes a receipt JSON by its Store field. Google Play payloads are verified with RSA SHA-1
 * PKCS#1 against googlePublicKey and turned into one GooglePlayReceipt. Apple stores' base64
 * payloads go through AppleValidator, and any other store throws.
 */
using System;
using System.Security.Cryptography;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace UnityEngine.Purchasing.Security
{
    public class CrossPlatformValidator
    {
        /// <summary>
        /// DER SubjectPublicKeyInfo bytes; must be set before a Google Play receipt is validated.
        /// </summary>
        public byte[] googlePublicKey;

        public IPurchaseReceipt[] Validate(string unityIAPReceipt)
        {
            var receipt = JsonNode.Parse(unityIAPReceipt);
            var store = (string)receipt["Store"];
            var payload = (string)receipt["Payload"];
            if (store == "GooglePlay")
            {
                var google = JsonNode.Parse(payload);
                var json = (string)google["json"];
                using var rsa = RSA.Create();
                rsa.ImportSubjectPublicKeyInfo(googlePublicKey, out _);
                // The signature covers the exact UTF-8 bytes of the inner json string, so it is
                // checked before that string is parsed.
                if (!rsa.VerifyData(System.Text.Encoding.UTF8.GetBytes(json), Convert.FromBase64String((string)google["signature"]), HashAlgorithmName.SHA1, RSASignaturePadding.Pkcs1))
                    throw new CryptographicException("Invalid signature");
                var purchase = JsonNode.Parse(json);
                // Web options match names case-insensitively, so "productId" fills productID;
                // transactionID and purchaseDate are then overwritten.
                var result = purchase.Deserialize<GooglePlayReceipt>(JsonSerializerOptions.Web);
                result.transactionID = (string)receipt["TransactionID"];
                // purchaseTime is milliseconds since the Unix epoch, so 1500 becomes the epoch
                // plus 1.5 seconds in UTC.
                result.purchaseDate = DateTime.UnixEpoch.AddMilliseconds((long)purchase["purchaseTime"]);
                return [result];
            }
            if (store == "AppleAppStore" || store == "MacAppStore")
                return new AppleValidator().Validate(Convert.FromBase64String(payload)).inAppPurchaseReceipts;
            throw new System.InvalidOperationException("Stubbed code removed");
        }
    }
}
