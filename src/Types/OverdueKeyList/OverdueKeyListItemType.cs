/*
 * Kinds of overdue key list item: Unknown (0) or OverdueKey (1).
 */
namespace Types.OverdueKeyList
{
    public enum OverdueKeyListItemType
    {
        Unknown,
        OverdueKey
    }
}
