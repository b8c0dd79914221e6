/*
 * Converts a ComSecEncryptionKey to its short numeric value. It accepts only the eleven listed
 * keys and throws CLIQEncryptionKeyNotValidException for any other value.
 */
using CustomExceptions.CLIQ.General;
using System.Diagnostics.CodeAnalysis;
using Types.ComSec.General;

namespace Conversions.BRISANIA.General
{
    [ExcludeFromCodeCoverage]
    public static class CLIQEncryptionKeyConversions
    {
        /// <summary>
        /// Each case returns the key's own value cast to short, so for every accepted key the
        /// result equals (short)encryptionKey. The switch acts as a whitelist, not a translation.
        /// </summary>
        public static short CLIQEncryptionKeyToInt(ComSecEncryptionKey encryptionKey)
        {
            // If a member is added to ComSecEncryptionKey without a matching case here, this
            // method throws for that member.
            switch (encryptionKey)
            {
                case ComSecEncryptionKey.DES_SYSTEM_KEY:
                    return (short)ComSecEncryptionKey.DES_SYSTEM_KEY;
                case ComSecEncryptionKey.DES_AA_COMMON:
                    return (short)ComSecEncryptionKey.DES_AA_COMMON;
                case ComSecEncryptionKey.DES_D_KEY:
                    return (short)ComSecEncryptionKey.DES_D_KEY;
                case ComSecEncryptionKey.DES_LEVEL_3_C:
                    return (short)ComSecEncryptionKey.DES_LEVEL_3_C;
                case ComSecEncryptionKey.DES_LEVEL_2_C:
                    return (short)ComSecEncryptionKey.DES_LEVEL_2_C;
                case ComSecEncryptionKey.DES_LEVEL_1_C:
                    return (short)ComSecEncryptionKey.DES_LEVEL_1_C;
                case ComSecEncryptionKey.AES_AA_COMMON:
                    return (short)ComSecEncryptionKey.AES_AA_COMMON;
                case ComSecEncryptionKey.DES_GENERAL_KEY:
                    return (short)ComSecEncryptionKey.DES_GENERAL_KEY;
                case ComSecEncryptionKey.DES_USER_KEY:
                    return (short)ComSecEncryptionKey.DES_USER_KEY;
                case ComSecEncryptionKey.DES_INDUSTRIAL_USER_KEY:
                    return (short)ComSecEncryptionKey.DES_INDUSTRIAL_USER_KEY;
                case ComSecEncryptionKey.DES_TEMPORARY_KEY:
                    return (short)ComSecEncryptionKey.DES_TEMPORARY_KEY;
                default:
                    {
                        // Numbers cast to the enum without a named member, and named members not
                        // listed above, end here. The exception receives the rejected key.
                        throw new CLIQEncryptionKeyNotValidException(encryptionKey);
                    }
            }
        }
    }
}
