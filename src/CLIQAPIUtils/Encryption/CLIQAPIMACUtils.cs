using System;
using System.Linq;
using CLIQAPI.Types.Encryption;
using CLIQAPI.Utils.Encryption;

namespace CLIQAPIUtils.Encryption
{
    /// <summary>
    /// The 8-byte MAC of a command frame: the data, zero-padded to whole blocks, is encrypted with
    /// AES in CBC mode from a zero IV, and the first 8 bytes of the last block are the MAC.
    /// </summary>
    public static class CLIQAPIMACUtils
    {
        private const int MACLength = 8;

        public static byte[] CalculateMACAES(byte[] data, byte[] key)
        {
            using (var encrypter = new CLIQAPIEncrypter(CLIQAPIEncryptionMethod.AES, CLIQAPIEncryptionMode.CBC, key))
            {
                byte[] encrypted = encrypter.Encrypt(data.Length == 0 ? new byte[16] : data);
                return encrypted.Skip(encrypted.Length - 16).Take(MACLength).ToArray();
            }
        }

        public static bool ValidateMAC(byte[] mac1, byte[] mac2)
        {
            return mac1 != null && mac2 != null && mac1.SequenceEqual(mac2);
        }
    }
}
