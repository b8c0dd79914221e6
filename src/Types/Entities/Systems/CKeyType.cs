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
        // Other names the callers use. The key conversions' names stand for the codes the server's
        // C key types carry; the C key commands create and delete normal, master and submaster
        // keys.
        AccessPlanKey = OldMaster,
        AuthenticationKey = 12,
        Axessory = 13,
        CKey = Normal,
        CLIQConnectKey = Normal,
        CLIQKey = CurrentReplacement,
        CLIQTouchKey = SubMaster,
        GridMasterKey = 18,
        Hotel = 19,
        HotelKey = 20,
        Key = 21,
        MasterCKey = CurrentMaster,
        MasterKeyCLIQGo = 23,
        MechanicalKey = CurrentMaster,
        One = 25,
        Pincode = 26,
        ProgrammingKeyCLIQGo = 27,
        ProgrammingTool = 28,
        SmartConnect = 29,
        StandardKey = 30,
        StandardMasterKey = 31,
        SubMasterCKey = SubMaster,
    }
}
