/*
 * Builds activation codes of the form aaCode:systemNo:random, capped at 30 characters. The random
 * part is drawn from a cryptographic generator over a fixed alphabet. The reseller and customer
 * entry points differ only in whether the code arrives as a byte or as an AACompanyCode cast to
 * byte.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using Types.General;

namespace Utilities
{
    public static class EntityActivationCodeGenerator
    {
        private const int RandomPartLength = 12;
        private const int MaxLength = 30;
        private const string Chars = "ABCDEFGHJKLMNPQRSTUVWXYZabcdefghijkmnpqrstuvwxyz123456789";

        public static string GenerateResellerActivationCode(byte aaCode, string systemNo)
        {
            return GenerateActivationCode(aaCode, systemNo);
        }

        public static string GenerateCustomerActivationCode(AACompanyCode aaCode, string systemNo)
        {
            return GenerateActivationCode((byte)aaCode, systemNo);
        }

        public static string GenerateActivationCode(byte aaCode, string systemNo)
        {
            using (var random = new RNGCryptoServiceProvider())
            {
                var randomPart = new string(Enumerable.Repeat(0, RandomPartLength).Select(_ => NextChar(random)).ToArray());
                var resellerCode = string.Format("{0}:{1}:{2}", aaCode, systemNo, randomPart);
                // The cap can cut into the random part. For example, aaCode 5 with a 20-character
                // systemNo gives 35 characters, so only 7 random characters remain.
                resellerCode = resellerCode.Substring(0, Math.Min(MaxLength, resellerCode.Length));
                return resellerCode;
            }
        }

        private static char NextChar(RandomNumberGenerator random)
        {
            var buffer = new byte[1];
            // Chars has 57 entries, so limit is 256 - 28 = 228. Bytes 228 to 255 are drawn again,
            // which leaves each character exactly four byte values and an equal chance.
            var limit = 256 - (256 % Chars.Length);
            do
            {
                random.GetBytes(buffer);
            } while (buffer[0] >= limit);
            return Chars[buffer[0] % Chars.Length];
        }
    }
}
