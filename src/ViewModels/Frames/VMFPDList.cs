using System.Collections.ObjectModel;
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
    /// the selected row, which is deleted from the list's context menu, a new local device is made
    /// in the system, and the system's elements marked for programming are programmed.
    /// </summary>
    public class VMFPDList : VMLanguage
    {
        private readonly CmdDeleteSelectedPDs _cmdDeleteSelectedPDs;
        private readonly CmdParamsDeleteSelectedPDs _cmdParamsDeleteSelectedPDs;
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

            // The card and delete commands are those the list's context menu runs; the list fills
            // their parameters with the system and the selected row.
            IContextOptionCommandsService registry = classFactory.Managers.ServiceManager().GetService<IContextOptionCommandsService>();
            IContextOptionCommand showPDCard = registry.GetContextOptionCommand(ContextOptionType.ShowPDCard);
            CmdShowPDCard = (CmdShowPDCard)showPDCard.Command;
            CmdParamsShowPDCard = (CmdParamsShowPDCard)showPDCard.CommandParameter;
            CmdParamsShowPDCard.SystemContext = systemContext;
            IContextOptionCommand deleteSelectedPDs = registry.GetContextOptionCommand(ContextOptionType.DeleteSelectedPDs);
            _cmdDeleteSelectedPDs = (CmdDeleteSelectedPDs)deleteSelectedPDs.Command;
            _cmdParamsDeleteSelectedPDs = (CmdParamsDeleteSelectedPDs)deleteSelectedPDs.CommandParameter;
            _cmdParamsDeleteSelectedPDs.SystemContext = systemContext;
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
                _cmdParamsDeleteSelectedPDs.SelectedPDs = value == null ? null : new ObservableCollection<object> { value };
                _cmdDeleteSelectedPDs.Refresh();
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
