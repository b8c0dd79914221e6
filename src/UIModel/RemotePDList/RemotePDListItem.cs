using Conversions.RemotePDs;
using Interfaces.Commands;
using Interfaces.Entities.Systems;
using Interfaces.UI.RemotePD;
using Types.ElectronicProducts.RemotePDList;
using Types.UI;
using Utilities;

namespace UIModel.RemotePDList
{
    /// <summary>
    /// A row of the remote programming device list: a node of one kind of device, or a device,
    /// whose values are relayed from it.
    /// </summary>
    public class RemotePDListItem : PropertyChangedNotifierSource, IRemotePDListItem
    {
        private readonly IRemotePD _remotePD;
        private ListNodeState _NodeState;
        private bool _SelectedToProgram;

        public RemotePDListItem(RemotePDListItemType itemType, IRemotePD remotePD)
        {
            ItemType = itemType;
            _remotePD = remotePD;
        }

        public RemotePDListItemType ItemType { get; }

        public object Item => _remotePD;

        public int ID => _remotePD?.ID ?? 0;

        /// <summary>
        /// A node is named after the kind of device it holds.
        /// </summary>
        public string Name => _remotePD == null ? RemotePDListConversions.RemotePDListItemTypeToString(ItemType) : _remotePD.Name;

        public string Notes => _remotePD?.Notes;

        public ListNodeState NodeState
        {
            get { return _NodeState; }
            set { _NodeState = value; Changed(nameof(NodeState)); }
        }

        /// <summary>
        /// Only a device that may be programmed and marked takes the mark.
        /// </summary>
        public bool SelectedToProgram
        {
            get { return _SelectedToProgram; }
            set
            {
                if (AllowToProgram && CanMarkToProgram)
                {
                    _SelectedToProgram = value;
                    Changed(nameof(SelectedToProgram));
                }
            }
        }

        public bool AllowToProgram => _remotePD != null;

        public bool CanMarkToProgram { get; set; }

        public ICommandBase CmdChangeNodeState { get; set; }

        public ICmdParamsRemotePDListChangeNodeState CmdParamsChangeNodeState { get; set; }

        public ICommandBase CmdCreateRemotePD { get; set; }

        public ICmdParamsCreateRemotePDListItem CmdParamsCreateRemotePDListItem { get; set; }

        public ICommandBase CmdShowExpandElementsCard { get; set; }

        public ICmdParamsShowExpandElements CmdParamsShowExpandRemotePDElements { get; set; }
    }
}
