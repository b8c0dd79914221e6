namespace Types.MagneticCard
{
    /// <summary>
    /// Unknown is 0, so a default value requests neither a read nor a write.
    /// </summary>
    public enum MagneticCardDataAnalyzerOperation
    {
        Unknown,
        Read,
        Write,
        // Other names the callers use.
        ReadData = Read,
    }
}
