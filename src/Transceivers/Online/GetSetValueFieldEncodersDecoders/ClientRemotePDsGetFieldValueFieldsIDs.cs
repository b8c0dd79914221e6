namespace Transceivers.Online.GetSetValueFieldEncodersDecoders
{
    /// <summary>
    /// Field ids that the client's get/set value encoder and decoder switch on.
    /// </summary>
    public enum ClientRemotePDsGetFieldValueFieldsIDs
    {
        SerialNumber,
        Notes,
        Password,
        CustomString1,
        CustomString2
    }
}
