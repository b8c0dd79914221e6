/*
 * Encrypts strings to AES bytes and decrypts them back, using a key, IV and mode taken from a
 * description fetched with the given connection information. The public pair looks up that
 * description on every call and passes its parts to the private AES routines. Those routines build
 * a RijndaelManaged instance, choose CBC or ECB, and stream the data through a CryptoStream.
 * Decryption reads the text back and turns it into raw UTF-16 bytes, which GenerateString converts
 * into the original string. Bad key or IV lengths are reported as their own exception types.
 */
using System;
using System.Data.Common;
using System.IO;
using System.Security.Cryptography;
using CustomExceptions.Services.SecurityServices.EncryptionServices;
using OnlineMisc.Utils;
using OnlineSOs.Enumerations.Security;

namespace OnlineSOUtils.Utils
{
    /// <summary>
    /// Static utility class for encryption and decription of both names and string
    /// </summary>
    public static class EncryptionKeysUtils
    {
        /// <summary>
        ///     Encrypt a string using the generic AES key.
        /// </summary>
        /// <param name="dbConnectionInfo">
        ///     The db connection type to retrieve the key provider, example, a SQL Connection; SQL Server
        ///     Master database
        /// </param>
        /// <param name="dataToEncrypt">Data to encrypt</param>
        public static byte[] EncryptGenericAES(DbConnectionStringBuilder dbConnectionInfo, string dataToEncrypt)
        {
            // The description is fetched on every call, so each encryption uses whatever key, IV
            // and mode the provider returns at that moment.
            var protectedEncriptionDescription = EncryptionKeysProvider.GetGenericProtectedEncryptionDescritpion(dbConnectionInfo);

            // The result is raw ciphertext, and DecryptGenericAESToString can only recover the
            // text with the same key, IV and mode.
            return EncryptAESToByteArray(dataToEncrypt, protectedEncriptionDescription.GetEncryptionKey(), protectedEncriptionDescription.GetInitializationVector(), protectedEncriptionDescription.GetEncriptionMode());
        }

        /// <summary>
        ///     Decrypt a string using the generic AES key.
        /// </summary>
        /// <param name="dbConnectionInfo">
        ///     The db connection type to retrieve the key provider, example, a SQL Connection; SQL Server
        ///     Master database
        /// </param>
        /// <param name="dataToDecrypt">Data to decrypt</param>
        public static string DecryptGenericAESToString(DbConnectionStringBuilder dbConnectionInfo, byte[] dataToDecrypt)
        {
            var protectedEncriptionDescription = EncryptionKeysProvider.GetGenericProtectedEncryptionDescritpion(dbConnectionInfo);

            // DecryptAESToByteArray returns the plaintext as UTF-16 bytes from GenerateBytes, and
            // GenerateString is the exact inverse of that layout.
            return GenerateString(DecryptAESToByteArray(dataToDecrypt, protectedEncriptionDescription.GetEncryptionKey(), protectedEncriptionDescription.GetInitializationVector(), protectedEncriptionDescription.GetEncriptionMode()));
        }

        /// <summary>
        /// Encryption data using AES functionality.
        /// </summary>
        /// <param name="data">The data to be encrypted</param>
        /// <param name="key">The key used for encryption.</param>
        /// <param name="iv">The initializationVector</param>
        /// <param name="mode">The mode being used for encryption</param>
        private static byte[] EncryptAESToByteArray(string data, byte[] key, byte[] iv, EncryptionMode mode)
        {
            try
            {
                byte[] toEncryptData = GenerateBytes(data);
                // RijndaelManaged keeps its default 128-bit block, so the IV must be 16 bytes; the
                // catch block checks for that length and for a 32-byte key.
                RijndaelManaged aesManaged = new RijndaelManaged();

                // Any other EncryptionMode value leaves RijndaelManaged's default mode, which is
                // CBC.
                if (mode == EncryptionMode.CipherBlockChaining)
                    aesManaged.Mode = CipherMode.CBC;

                if (mode == EncryptionMode.ElectronicCodeBook)
                    aesManaged.Mode = CipherMode.ECB;

                var encryptor = aesManaged.CreateEncryptor(key, iv);
                byte[] encryptedData;

                using (MemoryStream memoryStream = new MemoryStream())
                {
                    using (var cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write))
                    {
                        // StreamWriter encodes the string as UTF-8 before it reaches the cipher.
                        // Disposing the writer also closes the CryptoStream, which writes the
                        // final padded block.
                        using (StreamWriter encrypWriter = new StreamWriter(cryptoStream))
                        {
                            encrypWriter.Write(data);
                        }

                        // The array is read only after the writer's using block, so the final
                        // block is already in the stream; ToArray still works on a closed
                        // MemoryStream. For example, a 5-character ASCII string becomes 5 UTF-8
                        // bytes, padded to one 16-byte block.
                        encryptedData = memoryStream.ToArray();
                    }
                }

                return encryptedData;
            }
            catch (Exception ex)
            {
                // The check for both lengths being wrong comes first, so the combined exception
                // takes precedence; a 16-byte key with an 8-byte IV gives
                // EncryptionServiceKeyAndIvValueNotValidException.
                if (iv.Length != 16 && key.Length != 32)
                {
                    throw new EncryptionServiceKeyAndIvValueNotValidException(key, iv, ex);
                }

                if (iv.Length != 16)
                {
                    throw new EncryptionServiceIvValueNotValidException(iv, ex);
                }

                if (key.Length != 32)
                {
                    throw new EncryptionServiceKeyValueNotValidException(key, ex);
                }

                // When the IV is 16 bytes and the key is 32 bytes, the failure came from
                // elsewhere, and a plain Exception is thrown.
                throw new Exception();
            }
        }

        /// <summary>
        ///     Decryption data using AES functionality.
        /// </summary>
        /// <param name="dataToEncrypt">The data to be decrypted.</param>
        /// <param name="key">The key used for encryption.</param>
        /// <param name="iv">The initializationVector</param>
        /// <param name="mode">The mode being used for encryption</param>
        /// <returns>Clear string</returns>
        private static byte[] DecryptAESToByteArray(byte[] dataToEncrypt, byte[] key, byte[] iv, EncryptionMode mode)
        {
            try
            {
                byte[] encryptedData = dataToEncrypt;
                byte[] decryptedBytes = new byte[encryptedData.Length];

                string plainText;
                RijndaelManaged aesManaged = new RijndaelManaged();

                if (mode == EncryptionMode.CipherBlockChaining)
                    aesManaged.Mode = CipherMode.CBC;

                if (mode == EncryptionMode.ElectronicCodeBook)
                    aesManaged.Mode = CipherMode.ECB;

                // The CryptoStream reads the ciphertext through this MemoryStream and removes the
                // padding as it decrypts.
                using (MemoryStream memoryStream = new MemoryStream(encryptedData))
                {
                    using (var cryptoStream = new CryptoStream(memoryStream, aesManaged.CreateDecryptor(key, iv), CryptoStreamMode.Read))
                    {
                        using (StreamReader decryptReader = new StreamReader(cryptoStream))
                        {
                            // StreamReader decodes the decrypted bytes with UTF-8 by default,
                            // which matches how the encrypt side wrote them.
                            plainText = decryptReader.ReadToEnd();
                        }
                    }
                }

                // The plaintext is returned as UTF-16 bytes rather than as a string, so callers
                // must convert it back with GenerateString.
                return GenerateBytes(plainText);
            }
            catch (Exception ex)
            {
                // The length checks and their order match the encrypt path, so a wrong key or IV
                // raises the same exception types on both sides.
                if (iv.Length != 16 && key.Length != 32)
                {
                    throw new EncryptionServiceKeyAndIvValueNotValidException(key, iv, ex);
                }

                if (iv.Length != 16)
                {
                    throw new EncryptionServiceIvValueNotValidException(iv, ex);
                }

                if (key.Length != 32)
                {
                    throw new EncryptionServiceKeyValueNotValidException(key, ex);
                }

                throw new Exception();
            }
        }

        /// <summary>
        ///  Converts a byte array into a string.
        /// </summary>
        /// <param name="data">The array to be converted.</param>
        /// <param name="key">The key used for encryption.</param>
        /// <param name="iv">The initialization vector</param>
        /// <param name="mode">The mode being used for encryption.</param>
        /// <returns>A string representing the byte array.</returns>
        private static string DecryptAESToString(byte[] data, byte[] key, byte[] iv, EncryptionMode mode)
        {
            // Works like DecryptGenericAESToString, except that the caller supplies the key, IV
            // and mode instead of reading them from the description.
            return GenerateString(DecryptAESToByteArray(data, key, iv, mode));
        }

        /// <summary>
        /// Converts a string into a byte array.
        /// </summary>
        /// <param name="str">The string to be converted.</param>
        /// <returns>A byte array representing the string.</returns>
        private static byte[] GenerateBytes(string str)
        {
            // Copies the string's in-memory UTF-16 code units, two bytes per char, in machine byte
            // order; on a little-endian machine "AB" becomes 41 00 42 00.
            byte[] bytes = new byte[str.Length * sizeof(char)];
            System.Buffer.BlockCopy(str.ToCharArray(), 0, bytes, 0, bytes.Length);
            return bytes;
        }

        /// <summary>
        /// Converts a byte array into a string.
        /// </summary>
        /// <param name="bytes">The byte array to be converted.</param>
        /// <returns>A string representing the byte array.</returns>
        private static string GenerateString(byte[] bytes)
        {
            // The input must have an even length. With 5 bytes, chars holds 2 chars (4 bytes), but
            // BlockCopy is asked to copy 5 bytes and throws an ArgumentException; output from
            // GenerateBytes always has an even length.
            char[] chars = new char[bytes.Length / sizeof(char)];
            System.Buffer.BlockCopy(bytes, 0, chars, 0, bytes.Length);
            return new string(chars);
        }
    }
}
