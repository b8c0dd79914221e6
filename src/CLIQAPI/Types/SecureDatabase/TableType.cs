/*
 * Names eleven database tables, valued 0 to 10 in declared order, so inserting a member shifts the
 * value of every member after it.
 */
namespace CLIQAPI.Types.SecureDatabase
{
    /// <summary>
    /// Database table type.
    /// </summary>
    public enum TableType
    {
        CryptoKeys,

        SecretData,

        Groups,

        RandomModifiers,

        Software,

        SystemKeys,

        Systems,

        DBSchemaUpdates,

        SystemIDCards,

        ElectronicProductsBinaryData,

        SerialNoEncryptionKeyMappings
    }
}
