namespace Types.Entities.Systems
{
    /// <summary>
    /// Values 3 and 6 to 9 are unused. SubMaster is 4 here, where KeyType uses 4 for OldMaster.
    /// </summary>
    public enum CKeyType
    {
        Unknown = 0,
        CurrentMaster = 1,
        CurrentReplacement = 2,
        SubMaster = 4,
        OldMaster = 5,
        Normal = 10,
        // Other names the callers use.
        AccessPlanKey = 11,
        AuthenticationKey = 12,
        Axessory = 13,
        CKey = 14,
        CLIQConnectKey = 15,
        CLIQKey = 16,
        CLIQTouchKey = 17,
        GridMasterKey = 18,
        Hotel = 19,
        HotelKey = 20,
        Key = 21,
        MasterCKey = 22,
        MasterKeyCLIQGo = 23,
        MechanicalKey = 24,
        One = 25,
        Pincode = 26,
        ProgrammingKeyCLIQGo = 27,
        ProgrammingTool = 28,
        SmartConnect = 29,
        StandardKey = 30,
        StandardMasterKey = 31,
        SubMasterCKey = 32,
    }
}
