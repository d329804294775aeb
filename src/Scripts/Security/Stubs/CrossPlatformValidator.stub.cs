namespace UnityEngine.Purchasing.Security
{
    public class CrossPlatformValidator
    {
        public IPurchaseReceipt[] Validate(string unityIAPReceipt)
        {
            throw new System.InvalidOperationException("Stubbed code removed");
        }
    }
}
