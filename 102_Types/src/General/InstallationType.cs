namespace Types.General
{
    /// <summary>
    /// Factory is 5 and CLIQExpress is 7. These do not match HistoricalProgramType, so convert by
    /// name, not by number.
    /// </summary>
    public enum InstallationType
    {
        Unknown = 0,
        AdministrationTool = 1,
        Factory = 5,
        CLIQExpress = 7
    }
}
