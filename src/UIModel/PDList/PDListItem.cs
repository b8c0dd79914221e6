using System;
using Interfaces.Commands;
using Interfaces.Entities.CLIQ;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Entities.Misc;
using Interfaces.Entities.Systems;
using Interfaces.UI.PDList;
using Types.Entities.CLIQ;
using Types.PDList;
using Types.UI;
using Utilities;

namespace UIModel.PDList
{
    /// <summary>
    /// A row of the programming device list: a node, a local device or a remote one. The values
    /// are relayed from the device; a node has none but its type and state.
    /// </summary>
    public class PDListItem : PropertyChangedNotifierSource, IPDListItem
    {
        private readonly ILocalPD _localPD;
        private readonly IRemotePD _remotePD;
        private ListNodeState _NodeState;

        public PDListItem(PDListItemType itemType, object item)
        {
            ItemType = itemType;
            Item = item;
            _localPD = item as ILocalPD;
            _remotePD = item as IRemotePD;
        }

        public PDListItemType ItemType { get; }

        public object Item { get; }

        public int IDSystem => _localPD?.IDSystem ?? _remotePD?.IDSystem ?? 0;

        public int ID => _localPD?.ID ?? _remotePD?.ID ?? 0;

        public ListNodeState NodeState
        {
            get { return _NodeState; }
            set { _NodeState = value; Changed(nameof(NodeState)); }
        }

        public string Name => _localPD?.Name ?? _remotePD?.Name;

        public string Label => _localPD?.Label ?? _remotePD?.Label;

        public string Notes => _localPD?.Notes ?? _remotePD?.Notes;

        public bool Deleted => _localPD?.Deleted ?? _remotePD?.Deleted ?? false;

        public IEntityLockings Lockings => _localPD?.Lockings;

        public ILocalPDSetupInformation SetupInformation => _localPD?.SetupInformation;

        public string Marking => _remotePD?.Marking;

        public ICLIQIdentity CLIQIdentity => _remotePD?.CLIQIdentity;

        public IRemotePDCLIQProgrammingInformation CLIQProgrammingInformation => _remotePD?.CLIQProgrammingInformation;

        public IElectronicProduct ElectronicProductAssigned => _remotePD?.ElectronicProductAssigned;

        public CLIQProgrammingMode ProgrammingMode => CLIQProgrammingInformation?.ProgrammingMode ?? default(CLIQProgrammingMode);

        public DateTime? ProgrammingDateTime => CLIQProgrammingInformation?.ProgrammingDateTime;

        public ICommandBase CmdChangePDNodeState { get; set; }

        public ICmdParamsPDListChangeNodeState CmdParamsChangePDNodeState { get; set; }
    }
}
