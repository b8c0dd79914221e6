/*
 * Kinds of key list item, numbered 0–10 without repeats; the explicit values continue
 * ElectronicKey's implicit 2.
 */
namespace Types.KeyList
{
    public enum KeyListItemType
    {
        Unknown,
        KeyGroup,
        ElectronicKey,
        // Other names the callers use.
        CLIQRemoteElectronicKey = 3,
        ELECTRONIC_KEY_ITEM_TYPE = 4,
        FolderItem = 5,
        Key = 6,
        KeyGroupNode = 7,
        KeyItem = 8,
        KeyNode = 9,
        Keys = 10,
    }
}
