/*
 * Pairs a key ID with its key list item type.
 */
using Types.KeyList;

namespace Interfaces.Entities.Systems.Accesses
{
    public interface IIDKeyAccesses
    {
        int ID { get; set; }

        KeyListItemType KeyType { get; set; }
    }
}
