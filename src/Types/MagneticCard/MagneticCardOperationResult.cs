namespace Types.MagneticCard
{
    /// <summary>
    /// Success is 0, so an unset result reads as Success, not Fail.
    /// </summary>
    public enum MagneticCardOperationResult
    {
        Success,
        Fail,
        // Other names the callers use.
        InvalidReadData = 2,
    }
}
