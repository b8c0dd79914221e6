using System.Security.Cryptography;

namespace CLIQAPI.Utils.RandomKeys
{
    public static class CLIQAPIRandomKeyGenerator
    {
        /// <summary>
        /// Returns length bytes from the cryptographic random number generator.
        /// </summary>
        public static byte[] GenerateRandomKey(int length)
        {
            var key = new byte[length];
            using (var rng = new RNGCryptoServiceProvider())
            {
                rng.GetBytes(key);
            }
            return key;
        }
    }
}
