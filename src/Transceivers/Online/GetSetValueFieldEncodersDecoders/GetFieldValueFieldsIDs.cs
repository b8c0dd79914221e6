namespace Transceivers.Online.GetSetValueFieldEncodersDecoders
{
    /// <summary>
    /// Field ids that the client's get/set value encoder and decoder switch on.
    /// </summary>
    public enum GetFieldValueFieldsIDs
    {
        Code,
        Name,
        Address1,
        Address2,
        Address3,
        Notes,
        PhoneNumber,
        DistributorCode,
        Email,
        AutomaticUpdates,
        InternationalPhoneCode,
        CustomString1
    }
}
