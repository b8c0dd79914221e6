namespace Transceivers.Online.GetSetValueFieldEncodersDecoders.FieldIDs
{
    /// <summary>
    /// Field ids that the client's get/set value encoder and decoder switch on.
    /// </summary>
    public enum ElectronicKeyField
    {
        InternalName = 1,
        Description,
        BackupPassword,
        MemOnly
    }
}
