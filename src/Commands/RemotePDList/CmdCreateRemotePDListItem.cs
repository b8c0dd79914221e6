using System.Threading.Tasks;
using Commands.Base;
using Interfaces.Commands;
using Interfaces.LoadOnDemanController.UIModel;
using Conversions.RemotePDs;
using Types.ElectronicProducts.RemotePDList;
using Types.Entities.CLIQ;

namespace Commands.RemotePDList
{
    /// <summary>
    /// Creates a remote PD of the selected list item's type in the given system.
    /// </summary>
    public class CmdCreateRemotePDListItem : CmdBase
    {
        public CmdCreateRemotePDListItem()
        {
            _CanExecuteMethod = OnCanExecute;
            _ExecuteTaskMethod = OnExecuteAsync;
        }

        public bool OnCanExecute(object parameter)
        {
            var p = parameter as ICmdParamsCreateRemotePDListItem;
            return p?.SystemContext != null && !p.SystemContext.System.IsImported && RemotePDListConversions.RemotePDListItemTypeToRemotePDType(GetItemType(p.SelectedItem)) != RemotePDType.Unknown;
        }

        private async Task OnExecuteAsync(object parameter)
        {
            if (!OnCanExecute(parameter))
                return;

            var p = (ICmdParamsCreateRemotePDListItem)parameter;
            await ActionManager.SystemActions(p.SystemContext).RemotePDsActions.CreateRemotePD(GetItemType(p.SelectedItem));
        }

        /// <summary>
        /// A node creates a remote PD of the kind it groups; a remote PD item creates one more of
        /// its own kind, named by its node's type.
        /// </summary>
        private static RemotePDListItemType GetItemType(object selectedItem)
        {
            var type = (selectedItem as IRemotePDListItemMultiLevel)?.RemotePDListItem?.ItemType ?? RemotePDListItemType.Unknown;
            switch (type)
            {
                case RemotePDListItemType.DongleWallPD: return RemotePDListItemType.RemoteWallPD;
                case RemotePDListItemType.DongleMobilePD: return RemotePDListItemType.RemoteMobilePD;
                default: return type;
            }
        }
    }
}
