namespace Transceivers.Online.GetSetValueFieldEncodersDecoders.FieldIDs
{
    /// <summary>
    /// Field ids of an electronic product's key firmware data settings that the client's get/set value encoder switches on.
    /// </summary>
    public enum ProductKeyFirmwareDataSettingType
    {
        Lock = 1,
        InstalledBattery,
        BatteryVoltageMeasurement
    }
}
