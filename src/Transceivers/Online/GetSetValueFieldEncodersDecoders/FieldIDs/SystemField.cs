namespace Transceivers.Online.GetSetValueFieldEncodersDecoders.FieldIDs
{
    /// <summary>
    /// Field ids that the client's get/set value encoder and decoder switch on.
    /// </summary>
    public enum SystemField
    {
        Name = 1,
        ProgrammingGroup,
        DistributionGroup,
        Key,
        CipherElectronics,
        CipherMagnetics,
        MediaKeyIdentifier,
        CipheredByProgrammingGroupCylinderCommunicationPassword,
        CommunicationsPassword,
        CipheredByProgrammingGroupCommunicationsPassword,
        Comments
    }
}
