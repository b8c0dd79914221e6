/*
 * Why a key is selected; Unknwon (0) is the default.
 */
namespace Types.KeyList
{
    public enum KeySelectionCause
    {
        Unknwon,
        DailyWork
    }
}
