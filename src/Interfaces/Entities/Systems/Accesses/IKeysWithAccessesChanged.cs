using Types.Accesses;
using Types.KeyList;

namespace Interfaces.Entities.Systems.Accesses
{
    /// <summary>
    /// A key whose access changed, with the new access type.
    /// </summary>
    public interface IKeysWithAccessesChanged
    {
        int ID { get; set; }

        KeyListItemType KeyListItemType { get; set; }  // this KeyList_ItemType choice includes the option that it might actually be an Electronic Key or a Group, instead of a Mechanical Key (In the clientside ESC, this will be checked by looking at the IDMech element of the related AccessChangesTreeItem, to determine if it's an actual MechKey or elec key/group)

        KeyAccessType KeyAccessType { get; set; }
    }
}
