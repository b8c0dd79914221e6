/*
 * Generates random passwords as byte arrays drawn from a pool built out of the allowed character
 * classes, and converts them to a string, back to bytes, or into CLIQAPIProtectedBytes. Generate
 * checks the length and flags, joins the chosen classes with AddChars, then fills the password
 * with bytes from RNGCryptoServiceProvider.
 */
namespace OnlineSOUtils.Utils
{
    using CLIQAPIUtils.DataProtection;
    using CustomExceptions.OneTimePasswords;
    using System;
    using System.Security.Cryptography;

    public static class OTPGenerator
    {
        public static byte[] GeneratePassword(int passwordLength,
                                              bool  allowLowercase,
                                              bool  allowUppercase,
                                              bool  allowNumbers,
                                              bool  allowSymbols)
        {
            return Generate(passwordLength,
                             allowLowercase,
                             allowUppercase,
                             allowNumbers,
                             allowSymbols);
        }

        public static string ConvertPasswordToString(byte[] password)
        {
            var value = "";
            for (var j = 0; j < password.Length; j++)
            {
                // Convert.ToChar maps each byte to the char with the same code, so 0x61 becomes
                // 'a'.
                value += Convert.ToChar(password[j]);
            }
            return value;
        }

        public static byte[] ConvertPasswordToBytes(string password)
        {
            var value = new byte[password.Length];
            for (var j = 0; j < password.Length; j++)
            {
                // Convert.ToByte throws OverflowException for any character above code 255.
                value[j] = Convert.ToByte(password[j]);
            }
            return value;
        }

        public static CLIQAPIProtectedBytes ConvertToProtectedBytes(byte[] password)
        {
            return new CLIQAPIProtectedBytes(password);
        }

        private static byte[] Generate(int passwordLength,
                                       bool allowLowercase,
                                       bool allowUppercase,
                                       bool allowNumbers,
                                       bool allowSymbols)
        {
            var charsLowerCase = "abcdefghijklmnopqrstuvwxyz".ToCharArray();
            var charsUpperCase = "ABCDEFGHIJKLMNOPQRSTUVWXYZ".ToCharArray();
            var charsNumbers = "0123456789".ToCharArray();
            var charsSymbols = "`~!@#$%^&*()-_=+[]{}\\|;:'\",<.>/?".ToCharArray();

            // Lengths 1 to 200 are accepted and at least one class must be allowed; anything else
            // throws OneTimePasswordCannotBeGeneratedException.
            if (passwordLength <= 0)
            {
                throw new OneTimePasswordCannotBeGeneratedException();
            }
            if (passwordLength > 200)
            {
                throw new OneTimePasswordCannotBeGeneratedException();
            }
            if ((!allowLowercase)
             && (!allowUppercase)
             && (!allowNumbers)
             && (!allowSymbols))
            {
                throw new OneTimePasswordCannotBeGeneratedException();
            }

            // The pool grows in the fixed order lowercase, uppercase, digits, symbols; e.g.
            // lowercase plus digits gives 36 characters, with '0' at index 26.
            char[] availableChars = new char[0];

            if (allowLowercase)
            {
                AddChars(ref availableChars,
                          charsLowerCase);
            }
            if (allowUppercase)
            {
                AddChars(ref availableChars,
                          charsUpperCase);
            }
            if (allowNumbers)
            {
                AddChars(ref availableChars,
                          charsNumbers);
            }
            if (allowSymbols)
            {
                AddChars(ref availableChars,
                          charsSymbols);
            }

            var result = new byte[passwordLength];

            using (var provider = new RNGCryptoServiceProvider())
            {
                var bytes = new byte[100];
                // Starting past the end forces a fresh 100-byte batch on the first pass.
                var startIndex = 1000000;

                for (int i = 0; i < passwordLength; )
                {
                    if (startIndex >= bytes.Length)
                    {
                        provider.GetBytes(bytes);
                        startIndex = 0;
                    }
                    // Bytes at or above the pool size are discarded rather than reduced modulo, so
                    // each pool character is equally likely; with a 36-character pool only byte
                    // values 0 to 35 are used, about 14 of every 100 bytes.
                    if (bytes[startIndex] < availableChars.Length)
                    {
                        result[i] = Convert.ToByte(availableChars[bytes[startIndex]]);
                        ++i;
                    }
                    // i advances only on an accepted byte, while startIndex advances on every
                    // byte.
                    ++startIndex;
                }
            }
            return result;
        }

        private static void AddChars(ref char[] chars,
                                      char[] newChars)
        {
            // Array.Resize keeps the existing characters, and the new ones are then written after
            // them.
            int startIndex = chars.Length;
            int endIndex = startIndex + newChars.Length;

            Array.Resize(ref chars,
                          endIndex);

            for (int j = startIndex; j < endIndex; j++)
            {
                chars[j] = newChars[j - startIndex];
            }
        }
    }
}
