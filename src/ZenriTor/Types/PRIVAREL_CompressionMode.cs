namespace ZenriTor.Types
{
    /// <summary>
    /// Good, Fast and Auto choose how data is compressed; PRIVAREL_CompressionType records which
    /// method a stored block used.
    /// </summary>
    public enum PRIVAREL_CompressionMode
    {
        Good,
        Fast,
        Auto
    }

    public enum PRIVAREL_CompressionType
    {
        sctUnknown,
        sctZip,
        sctGoodLZH,
        sctFastLZH
    }
}
