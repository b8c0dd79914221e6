namespace Transceivers.Online.GetSetValueFieldEncodersDecoders.FieldIDs
{
    /// <summary>
    /// Field ids that the client's get/set value encoder and decoder switch on.
    /// </summary>
    public enum FirmwareField
    {
        InternalName = 1,
        Version,
        StartPosition,
        Length,
        ApplicabilityAdapter,
        CleanApplications,
        VerifyFinalFirmwareConfiguration,
        VerifyCompleteFirmware,
        TransmitMemoryOfApplicationFlags,
        BatteryVoltageMeasurement,
        PrepareToRestoreLocksFirmware
    }
}
