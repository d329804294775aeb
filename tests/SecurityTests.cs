using System;
using System.IO;
using System.Security.Cryptography;
using UnityEngine.Purchasing.Security;
using Xunit;

public class SecurityTests
{
    [Fact]
    public void DeObfuscateGivesTheDataBack()
    {
        // The expected result corresponds to reading the input at indices 1, 2, 0 and undoing the
        // XOR with 9.
        Assert.Equal(new byte[] { 1, 2, 3 }, Obfuscator.DeObfuscate([3 ^ 9, 1 ^ 9, 2 ^ 9], [1, 2, 0], 265));
    }

    [Fact]
    public void AppleValidatorChecksTheSignatureAndReadsTheReceipt()
    {
        var data = File.ReadAllBytes("tests/receipt.der");
        Assert.Equal("gems", new AppleValidator().Validate(data).inAppPurchaseReceipts[0].productID);
        // Flipping the low bit of the first "gems" byte alters signed data.
        data[data.AsSpan().IndexOf("gems"u8)] ^= 1;
        Assert.Throws<CryptographicException>(() => new AppleValidator().Validate(data));
    }

    [Fact]
    public void CrossPlatformValidatorChecksGooglePlayReceipts()
    {
        var validator = new CrossPlatformValidator { googlePublicKey = File.ReadAllBytes("tests/google.der") };
        var receipt = File.ReadAllText("tests/google.json");
        Assert.Equal("gems", ((GooglePlayReceipt)validator.Validate(receipt)[0]).productID);
        // The changed product ID no longer matches the signature.
        Assert.Throws<CryptographicException>(() => validator.Validate(receipt.Replace("gems", "gold")));
    }
}
