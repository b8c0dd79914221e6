namespace CLIQAPI.Types.General
{
    /// <summary>
    /// Byte-backed, so a cast from a raw mode byte maps straight onto these values.
    /// </summary>
    public enum CLIQAPIProgrammingMode : byte
    {
        Unprogrammed = 0,
        AAProtected = 1,
        DProtected = 2,
        CProtected = 3,
        Functional = 4
    }
}
