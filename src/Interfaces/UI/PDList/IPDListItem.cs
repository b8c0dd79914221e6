/*
 * A PD list row whose ItemType and object-typed Item describe its content. It carries read-only
 * details: lockings, local setup, CLIQ identity, remote programming information, the assigned
 * electronic product, the programming mode and a nullable programming time. It has a settable node
 * state with a command and parameter pair to change it.
 */
using System;
using Interfaces.Entities.CLIQ;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Entities.Misc;
using Interfaces.Commands;
using Types.Entities.CLIQ;
using Types.PDList;
using Types.UI;

namespace Interfaces.UI.PDList
{
    public interface IPDListItem
    {
        PDListItemType ItemType { get; }

        object Item { get; }
        
        int IDSystem { get; }

        int ID { get; }

        ListNodeState NodeState { get; set; }

        string Name { get; }

        string Label { get; }

        string Notes { get; }

        bool Deleted { get; }

        IEntityLockings Lockings { get; }

        ILocalPDSetupInformation SetupInformation { get; }

        string Marking { get; }

        ICLIQIdentity CLIQIdentity { get; }

        IRemotePDCLIQProgrammingInformation CLIQProgrammingInformation { get; }

        IElectronicProduct ElectronicProductAssigned { get; }

        CLIQProgrammingMode ProgrammingMode { get; }

        DateTime? ProgrammingDateTime { get; }

        ICommandBase CmdChangePDNodeState { get; set; }

        ICmdParamsPDListChangeNodeState CmdParamsChangePDNodeState { get; set; }
    }
}
