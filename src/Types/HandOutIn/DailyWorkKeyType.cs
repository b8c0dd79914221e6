namespace Types.HandOutIn
{
    /// <summary>
    /// Unknown is 0, so a default value names no key type.
    /// </summary>
    public enum DailyWorkKeyType
    {
        Unknown,
        MechanicalKey,
        // Other names the callers use.
        CLIQGoKey = 2,
    }
}
