/*
 * A key list row extending IListItem that carries read-only key and system data, lockings, CLIQ
 * identity and programming information, and the assigned electronic product. It keeps separate
 * settable mechanical, system and CLIQ node states. Command and parameter pairs cover node changes
 * and the creation of key groups, electronic keys and key ranges.
 */
using Types.KeyList;
using Types.UI;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Commands;
using Interfaces.Entities.CLIQ;
using Interfaces.Entities.Misc;
using Types.Entities.Systems;

namespace Interfaces.UI.KeyList
{
    public interface IKeyListItem : IListItem
    {
        KeyListItemType ItemType { get; }

        int IDSystem { get; }

        string SystemNo { get; }

        string Project { get; }

        string Marking { get; }

        string AlternativeMarking { get; }

        string Notes { get; }

        bool Lost { get; }

        bool Broken { get; }

        /// <summary>
        /// Settable, while AllowToProgram is read-only. Through this interface a caller can change
        /// the selection but not the permission, and CanMarkToProgram is a separate settable flag.
        /// </summary>
        bool SelectedToProgram { get; set; }

        bool AllowToProgram { get; }

        KeyGroupType KeyGroupType { get; }

        KeyCreationPlace CreationPlace { get; }

        ListNodeState MechanicalNodeState { get; set; }

        ListNodeState SystemNodeState { get; set; }

        ListNodeState CLIQNodeState { get; set; }

        bool Deleted { get; }

        IEntityLockings Lockings { get; }

        ICLIQIdentity CLIQIdentity { get; }

        ICLIQProgrammingInformation CLIQProgrammingInformation { get; }

        IElectronicProduct ElectronicProductAssigned { get; }

        bool CanMarkToProgram { get; set; }

        ICmdParamsChangeSystemNodeState CmdParamsChangeSystemNodeState { get; set; }

        ICommandBase CmdOverdueKeyListChangeSystemNodeState { get; set; }

        ICommandBase CmdChangeCLIQNodeState { get; set; }

        ICmdParamsKeyListChangeCLIQNodeState CmdParamsChangeCLIQNodeState { get; set; }

        ICommandBase CmdCreateKeyGroup { get; set; }

        ICmdParamsCreateKeyGroup CmdParamsCreateKeyGroup { get; set; }

        ICommandBase CmdCreateElectronicKey { get; set; }

        ICmdParamsCreateElectronicKey CmdParamsCreateElectronicKey { get; set; }

        ICommandBase CmdCreateKeyRange { get; set; }

        /// <summary>
        /// Typed by the concrete CmdParamsCreateKeyRange, whereas the other parameter properties
        /// use interfaces.
        /// </summary>
        CmdParamsCreateKeyRange CmdParamsCreateKeyRange { get; set; }
    }
}
