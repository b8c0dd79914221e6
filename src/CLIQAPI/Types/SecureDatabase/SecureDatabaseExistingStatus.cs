/*
 * Result of checking for the secure database: it exists, it is missing, or the check failed.
 */
namespace CLIQAPI.Types.SecureDatabase
{
    public enum SecureDatabaseExistingStatus
    {
        Exists,
        DoesNotExist,
        Error
    }
}
