namespace Transceivers.Online.GetSetValueFieldEncodersDecoders.FieldIDs
{
    /// <summary>
    /// Field ids that the client's get/set value encoder and decoder switch on.
    /// </summary>
    public enum CylinderField
    {
        Name = 1,
        ProgrammingGroup,
        InstaKeyNumber,
        Company,
        DynamicCipherInitializingVector,
        CommunicationPassword,
        CipheredCommunicationPassword,
        CipheredByProgrammingGroupCommunicationPassword,
        Comments
    }
}
