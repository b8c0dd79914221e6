using Commands.CmdParameters.Lists.PDList;
using Commands.CmdParameters.PDList;
using Commands.CmdParameters.Programming;
using Commands.PDList;
using Commands.Programming;
using Interfaces.ClassFactory;
using Interfaces.Services;
using Interfaces.UI.ContextOptions;
using Interfaces.UI.PDList;
using Types.PDList;
using Types.Views;
using Types.UI;
using UIModel.PDList;
using ViewModels.Base;

namespace ViewModels.Frames
{
    /// <summary>
    /// The programming device list of a system: the local, wall and mobile nodes, each opened
    /// through the node command, which lists its devices under it. A device's card is shown for
    /// the selected row, a new local device is made in the system, and the system's elements
    /// marked for programming are programmed.
    /// </summary>
    public class VMFPDList : VMLanguage
    {
        private IPDListItem _selectedItem;

        public VMFPDList(IClassFactory classFactory, ISystemContext systemContext)
        {
            foreach (var nodeType in new[] { PDListItemType.LocalPDNode, PDListItemType.WallPDNode, PDListItemType.MobilePDNode })
            {
                IPDListItem node = PDList.AddNode(PDList, nodeType);
                node.NodeState = ListNodeState.Close;
                node.CmdChangePDNodeState = classFactory.Commands.ResolveCommandPDListChangeNodeState();
                node.CmdParamsChangePDNodeState = classFactory.Commands.ResolveCommandParameterPDListChangeNodeState();
                node.CmdParamsChangePDNodeState.List = PDList;
                node.CmdParamsChangePDNodeState.PDListItem = node;
            }

            // The card command is the one the list's context menu runs; the list fills its
            // parameter with the system and the selected row.
            IContextOptionCommand showPDCard = classFactory.Managers.ServiceManager().GetService<IContextOptionCommandsService>().GetContextOptionCommand(ContextOptionType.ShowPDCard);
            CmdShowPDCard = (CmdShowPDCard)showPDCard.Command;
            CmdParamsShowPDCard = (CmdParamsShowPDCard)showPDCard.CommandParameter;
            CmdParamsShowPDCard.SystemContext = systemContext;
            CmdCreateNewPD = classFactory.Commands.ResolveCommand<CmdCreateNewPD>();
            CmdParamsCreateNewPD = new CmdParamsCreateNewPD { SystemContext = systemContext, PDListItemType = PDListItemType.LocalPD };
            CmdProgrammingSelectedElements = classFactory.Commands.ResolveCommand<CmdProgrammingSelectedElements>();
            CmdParamsProgrammingSelectedElements = new CmdParamsProgrammingSelectedElements { SystemContext = systemContext };
        }

        public IPDListItems PDList { get; } = new PDListItems();

        /// <summary>
        /// The card command shows the selected row's device.
        /// </summary>
        public IPDListItem SelectedItem
        {
            get { return _selectedItem; }
            set
            {
                _selectedItem = value;
                CmdParamsShowPDCard.Item = value?.Item;
                CmdParamsShowPDCard.ItemType = value?.ItemType ?? PDListItemType.Unknown;
                Changed(nameof(SelectedItem));
            }
        }

        public CmdShowPDCard CmdShowPDCard { get; }

        public CmdParamsShowPDCard CmdParamsShowPDCard { get; }

        public CmdCreateNewPD CmdCreateNewPD { get; }

        public CmdParamsCreateNewPD CmdParamsCreateNewPD { get; }

        /// <summary>
        /// Programs the elements of the system marked for programming.
        /// </summary>
        public CmdProgrammingSelectedElements CmdProgrammingSelectedElements { get; }

        public CmdParamsProgrammingSelectedElements CmdParamsProgrammingSelectedElements { get; }
    }
}
