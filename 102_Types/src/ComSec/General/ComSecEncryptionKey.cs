namespace Types.ComSec.General
{
    /// <summary>
    /// Unknown is 0 and the default. The key names are identifiers as they stand, numbered 1 to 11.
    /// </summary>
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
        UnEncKfw = 11
    }
}
