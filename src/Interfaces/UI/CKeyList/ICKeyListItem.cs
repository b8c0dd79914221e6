/*
 * One row in the CKey list, holding the key entity and its system and system ID. It also exposes
 * the ID, name, marking and alternative marking, notes, key type, deleted flag, lockings and
 * programming information. All of these are read-only. Only SelectedToProgram and CanMarkToProgram
 * can be set, while AllowToProgram is read-only.
 */
using Interfaces.Entities.CLIQ;
using Interfaces.Entities.Misc;
using Interfaces.Entities.Systems;
using Types.CKeyList;
using Types.Entities.Systems;

namespace Interfaces.UI.CKeyList
{
    public interface ICKeyListItem
    {
        CKeyListItemType ItemType { get; }

        int IDSystem { get; }

        ICKey Item { get; }

        ISystem System { get; }

        int ID { get; }

        string Name { get; }

        string Marking { get; }

        string AlternativeMarking { get; }

        string Notes { get; }

        CKeyType CKeyType { get; }

        bool Deleted { get; }

        IEntityLockings Lockings { get; }

        ICLIQProgrammingInformation CLIQProgrammingInformation { get; }

        bool AllowToProgram { get; }

        bool SelectedToProgram { get; set; }

        bool CanMarkToProgram { get; set; }
    }
}
