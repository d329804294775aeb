/*
 * Decodes a CMS-signed receipt, without checking its signature, and reads its payload into an
 * AppleReceipt. Fields turns a BER SET of (type, version, value) sequences into a lookup keyed by
 * type. Text unwraps the first value for a type as UTF-8. Purchases are the values under key 17,
 * each parsed again as its own set.
 */
using System;
using System.Collections.Generic;
using System.Formats.Asn1;
using System.Linq;
using System.Security.Cryptography.Pkcs;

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
            var cms = new SignedCms();
            cms.Decode(receiptData);
            // ContentInfo.Content is the signed payload itself; the attribute set is read from it,
            // not from the envelope.
            var fields = Fields(cms.ContentInfo.Content);
            // A missing key gives an empty sequence: Text then throws InvalidOperationException
            // from First, while a missing key 17 just yields an empty purchase array.
            return new AppleReceipt
            {
                bundleID = Text(fields[2]),
                inAppPurchaseReceipts = fields[17].Select(Fields).Select(purchase => new AppleInAppPurchaseReceipt
                {
                    productID = Text(purchase[1702]),
                    transactionID = Text(purchase[1703]),
                    purchaseDate = DateTimeOffset.Parse(Text(purchase[1704])).UtcDateTime
                }).ToArray()
            };
        }

        static ILookup<int, byte[]> Fields(byte[] data)
        {
            var set = new AsnReader(data, AsnEncodingRules.BER).ReadSetOf();
            var fields = new List<(int type, System.Numerics.BigInteger version, byte[] value)>();
            while (set.HasData)
            {
                var field = set.ReadSequence();
                // Reads must follow the sequence order of type, version, then value; version is
                // kept in the tuple but dropped by the lookup, and the int cast throws
                // OverflowException on a type too large for int.
                fields.Add(((int)field.ReadInteger(), field.ReadInteger(), field.ReadOctetString()));
            }
            return fields.ToLookup(field => field.type, field => field.value);
        }

        /// <summary>
        /// Each value's octet string holds a nested BER element; PeekContentBytes returns its
        /// content without tag or length, and only the first value per type is used.
        /// </summary>
        static string Text(IEnumerable<byte[]> values) =>
            System.Text.Encoding.UTF8.GetString(new AsnReader(values.First(), AsnEncodingRules.BER).PeekContentBytes().Span);
    }
}
