/*
 * Picks DES or AES as the cipher, with Unknown at zero.
 */
namespace Types.ComSec.General
{
    public enum ComSecEncryptionType
    {
        Unknown = 0,
        DES = 1,
        AES = 2
    }
}
