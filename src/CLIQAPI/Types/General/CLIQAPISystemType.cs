/*
 * System types with explicit codes; Unknown is 0, and each further kind has a DES and an AES
 * variant.
 */
namespace CLIQAPI.Types.General
{
    public enum CLIQAPISystemType
    {
        Unknown = 0,
        HeaderDES = 48,
        HeaderAES = 49,
        NormalDES = 77,
        NormalAES = 78,
        RemoteDES = 82,
        RemoteAES = 84
    }
}
