/*
 * Names the cipher modes ECB, CBC and CFB, valued 0 to 2.
 */
namespace CLIQAPI.Types.Encryption
{
    public enum CLIQAPIEncryptionMode
    {
        ECB,
        CBC,
        CFB
    }
}
