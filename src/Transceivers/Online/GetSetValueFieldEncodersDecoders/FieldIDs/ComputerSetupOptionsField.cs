namespace Transceivers.Online.GetSetValueFieldEncodersDecoders.FieldIDs
{
    /// <summary>
    /// Field ids that the client's get/set value encoder and decoder switch on.
    /// </summary>
    public enum ComputerSetupOptionsField
    {
        CommunicationFormat = 1,
        COMPortSpeed,
        Echo,
        MagneticCardFormat,
        MagneticCardFormatISO2,
        MagneticCardFormatAAMVA,
        ModelNumberCOMPort,
        Baseline
    }
}
