namespace Types.General
{
    /// <summary>
    /// Unknown is 0 and None is 1. Codes run 2 to 24 without gaps, and member spellings are used as
    /// they stand.
    /// </summary>
    public enum CLIQFCode
    {
        Unknown = 0,
        None = 1,
        SystemKey = 2,
        AAKeyDES = 3,
        AAKeyAES = 4,
        DKey = 5,
        Level3CKey = 6,
        Level2CKey = 7,
        Level1CKey = 8,
        Key = 9,
        NormalKey = 10,
        IndustrialKey = 11,
        DynamicKey = 12,
        Lock = 13,
        NormalLock = 14,
        InsdustrialLock = 15,
        ConstructionLockWithSaunaSchedule = 16,
        IndustrialLockWithSaunaSchedule = 17,
        AASoftware = 18,
        DSoftware = 19,
        CSoftware = 20,
        ProgrammingDevice = 21,
        LowCostProgrammingDevice = 22,
        WallPD = 23,
        MobilePD = 24
    }
}
