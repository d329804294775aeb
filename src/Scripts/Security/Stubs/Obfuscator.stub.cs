/*
 * Builds output[i] = data[order[i]] XOR key cast to a byte; output length matches order's.
 */
using System;

namespace UnityEngine.Purchasing.Security
{
    public static class Obfuscator
    {
        public static byte[] DeObfuscate(byte[] data, int[] order, int key)
        {
            return Array.ConvertAll(order, i => (byte)(data[i] ^ key));
        }
    }
}
