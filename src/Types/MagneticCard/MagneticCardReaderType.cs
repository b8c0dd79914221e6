namespace Types.MagneticCard
{
    /// <summary>
    /// Unknown is 0, so a default value names no reader type.
    /// </summary>
    public enum MagneticCardReaderType
    {
        Unknown,
        Generic,
        MSREYD647,
        // Other names the callers use.
        EvisionTS390ZT = 3,
        Intex = 4,
        MedeaLine = 5,
    }
}
