namespace Types
{
    /// <summary>
    /// Identifies an option field of an electronic product. A device function field takes the
    /// function code its name carries (DeviceFunctionby030F0310 is 0x030F0310); the other fields
    /// count from 1.
    /// </summary>
    public enum ElectronicProductOptionField
    {
        IdDevice = 1,
        IdPCBA = 2,
        IdBox = 3,
        IdRoyaltyDeviceDongle = 4,
        IdRoyaltyCPUModule = 5,
        IdRoyaltyMemoryModuleOrCPUCarrier = 6,
        IdRoyaltyExtender = 7,
        Firmware = 8,
        Bootloader = 9,
        IdMasterMemory = 10,
        // The option fields of the field command (the battery capacities are fields 1 and 2, the
        // shutdown timeout field 3), numbered as the edit conflict handling reads them, in the
        // value kinds the client's option encoder gives each number.
        BatteryCapacityNoLoad = 1,
        BatteryCapacityLowLoad = 2,
        ShutdownTimeout = 3,
        AuditTrailRepeatTime = 4,
        AuditTrailUsePermitted = 5,
        CircularNormalAuditTrail = 6,
        AuditTrailRecordingActivated = 7,
        AuditTrailCloseEventRecordingActivated = 8,
        NatIndexActivated = 9,
        SupportCliqGo = 10,
        BuzzerActivated = 11,
        LedOperationActivated = 12,
        WriteToFlashAfterBigCapLoading = 13,
        AutomaticDstAdjustment = 14,
        Quartz = 15,
        HandleExpirationRights = 16,
        QtyTimeWindows = 17,
        ElectricalClosing = 18,
        LoadBigCapTo2_7v = 19,
        LockSaunaSchedule = 20,
        SequenceLockPossible = 21,
        SequenceLockKeyGroupSupported = 22,
        DelayLockTime = 23,
        VerboseNAT = 24,
        ExternalMemory = 25,
        PairingMode = 26,
        DeviceFunctionby030F0310 = 0x030F0310,
        DeviceFunctionby030F0311 = 0x030F0311,
        DeviceFunctionby030F0312 = 0x030F0312,
        DeviceFunctionby030F0313 = 0x030F0313,
        DeviceFunctionby030F0314 = 0x030F0314,
        DeviceFunctionby030F0315 = 0x030F0315,
        DeviceFunctionby030F0316 = 0x030F0316,
        DeviceFunctionby030F0317 = 0x030F0317,
        DeviceFunctionby030F0318 = 0x030F0318,
        DeviceFunctionby030F0319 = 0x030F0319,
        DeviceFunctionby030F031A = 0x030F031A,
        DeviceFunctionby030F031B = 0x030F031B,
        DeviceFunctionby030F031C = 0x030F031C,
        DeviceFunctionby030F031D = 0x030F031D,
        DeviceFunctionby030F031E = 0x030F031E,
        DeviceFunctionby030F0D0E = 0x030F0D0E,
        DeviceFunctionby030F0D0F = 0x030F0D0F,
        DeviceFunctionby030F0D10 = 0x030F0D10,
        DeviceFunctionby030F0D12 = 0x030F0D12,
        DeviceFunctionby030F0D13 = 0x030F0D13
    }
}
