namespace Transceivers.Online.GetSetValueFieldEncodersDecoders.FieldIDs
{
    /// <summary>
    /// Field ids of an electronic product's list sizes that the client's get/set value encoder switches on.
    /// </summary>
    public enum ProductListSizes
    {
        ElectronicButtons = 1,
        Cylinders,
        SlotKeys,
        InstaKeys,
        Priorities,
        RFCodes
    }
}
