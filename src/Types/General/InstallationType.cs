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
        CLIQExpress = 7,
        // Other names the callers use. The program hands ReleaseBranch as its own type (App, the
        // CLIQ Express program), so it stands for CLIQExpress.
        Basic = 8,
        CLIQConnect = 9,
        CLIQConnectPC = 10,
        CLIQSD = 11,
        CLIQServerAppCS = 12,
        CLIQWeb = 13,
        DPlusMini = 14,
        EditServerSystems = 15,
        FieldStation = 16,
        LockingSystem = 17,
        Normal = 18,
        Offline = 19,
        Physical = 20,
        ReleaseBranch = CLIQExpress,
        Reseller = 22,
        ACDocuStaff = 23,
    }
}
