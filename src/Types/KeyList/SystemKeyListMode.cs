/*
 * Mode of the system key list; Normal (0) is the default.
 */
namespace Types.KeyList
{
    public enum SystemKeyListMode
    {
        Normal,
        SelectForDailyWork
    }
}
