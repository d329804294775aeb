using UnityEngine.Purchasing.Security;
using Xunit;

public class SecurityTests
{
    [Fact]
    public void DeObfuscateGivesTheDataBack()
    {
        Assert.Equal(new byte[] { 1, 2, 3 }, Obfuscator.DeObfuscate(new byte[] { 3 ^ 9, 1 ^ 9, 2 ^ 9 }, new[] { 1, 2, 0 }, 265));
    }
}
