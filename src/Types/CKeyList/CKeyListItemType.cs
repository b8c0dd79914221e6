/*
 * Lists the item kinds of a C key list, with Unknown at zero.
 */
namespace Types.CKeyList
{
    public enum CKeyListItemType
    {
        Unknown = 0,
        CKey = 1
    }
}
