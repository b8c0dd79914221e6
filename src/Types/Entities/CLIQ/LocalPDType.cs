namespace Types.Entities.CLIQ
{
    /// <summary>
    /// Unknown is 0, so an unset type is neither version.
    /// </summary>
    public enum LocalPDType
    {
        Unknown = 0,
        Version1 = 1,
        Version2 = 2,
        // Other names the callers use.
        LocalPD = 3,
        SmartRelay = 4,
        Standard = 5,
    }
}
