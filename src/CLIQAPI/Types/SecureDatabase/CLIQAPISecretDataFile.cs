/*
 * Secret data file kinds, stored as a byte: Seed 0, System 1, Group 2 and SystemKey 3.
 */
namespace CLIQAPI.Types.SecureDatabase
{
    public enum CLIQAPISecretDataFile : byte
    {
        Seed,
        System,
        Group,
        SystemKey
    }
}
