namespace Types.General
{
    /// <summary>
    /// Program type kept in the history; Unknown is zero and None one, and Factory jumps to seven,
    /// so no member has a value from two to six.
    /// </summary>
    public enum HistoricalProgramType
    {
        Unknown = 0,
        None = 1,
        Factory = 7,
        CLIQExpress = 8,
        // Other names the callers use.
        ActivityCS = 9,
        ActivitySD = 10,
        AdditionalInformationProgramType = 11,
        CreateKeyProgramType = 12,
        ExtendExpiryDateProgramType = 13,
        Host = 14,
    }
}
