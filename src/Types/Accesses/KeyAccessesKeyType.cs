namespace Types.Accesses
{
    /// <summary>
    /// The transfer byte of SystemCard, Credential and IdentificationDevice is the value itself
    /// (1 to 3), and so are the stored bytes of Normal, Over and Invite, so every value is distinct.
    /// </summary>
    public enum KeyAccessesKeyType
    {
        Unknown = 0,
        SystemCard = 1,
        Credential = 2,
        IdentificationDevice = 3,
        MechanicalKey = 4,
        ElectronicKey = 5,
        Normal = 6,
        Over = 7,
        Invite = 8
    }
}
