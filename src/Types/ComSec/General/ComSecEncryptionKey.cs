/*
 * Identifies which encryption key a ComSec step uses, numbered from one after Unknown at zero. The
 * callers' added names continue the sequence from twelve to twenty-two, so no two members share a
 * value.
 */
namespace Types.ComSec.General
{
    public enum ComSecEncryptionKey
    {
        Unknown = 0,
        Kswid = 1,
        Ksys = 2,
        KdesAA = 3,
        KdesLS = 4,
        KdesC = 5,
        Kdes = 6,
        Krm = 7,
        AES = 8,
        UnEncKdes = 9,
        Kfw = 10,
        UnEncKfw = 11,
        // Other names the callers use.
        AES_AA_COMMON = 12,
        DES_AA_COMMON = 13,
        DES_D_KEY = 14,
        DES_GENERAL_KEY = 15,
        DES_INDUSTRIAL_USER_KEY = 16,
        DES_LEVEL_1_C = 17,
        DES_LEVEL_2_C = 18,
        DES_LEVEL_3_C = 19,
        DES_SYSTEM_KEY = 20,
        DES_TEMPORARY_KEY = 21,
        DES_USER_KEY = 22,
    }
}
