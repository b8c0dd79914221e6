namespace Types
{
    /// <summary>
    /// Identifies one installation right field. Values start at 1, because a field id of 0 or less
    /// is rejected before it is cast to this type.
    /// </summary>
    public enum InstallationRightId
    {
        Preparation = 1,
        Alarms,
        ChangeOperationMode,
        ChangeSerialNumber,
        ConfigureFirmware,
        CopyData,
        CreateData,
        DataTransfer,
        DecreaseDays,
        DocumentSystem,
        InstallationSupervisor,
        ProgrammingSupervisor,
        PurgeData,
        CloseLocks,
        OpenLocks,
        ReportLockStatus,
        DeleteLockData,
        RestoreLockFirmware,
        TransmissionOfTheWhitelist,
        ManageRFCodesCylinders,
        ManageRFCodesMotors,
        ManageRFCodesFailSafeCylinders,
        ManageRFCodesFailSafeMotors,
        ManageRFCodesRemovalDetectionCylinders,
        ManageRFCodesRemovalDetectionMotors,
        DynamicCipherOperatingMode,
        BrandingCode,
        PlayBeepSuccessfulReadCredential
    }
}
