/*
 * Names the two cipher methods, DES as 0 and AES as 1.
 */
namespace CLIQAPI.Types.Encryption
{
    public enum CLIQAPIEncryptionMethod
    {
        DES,
        AES
    }
}
