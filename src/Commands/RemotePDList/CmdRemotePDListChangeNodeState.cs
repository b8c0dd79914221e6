using Commands.Base;
using Interfaces.Commands;
using Types.UI;

namespace Commands.RemotePDList
{
    /// <summary>
    /// Toggles a remote PD list node between open and closed.
    /// </summary>
    public class CmdRemotePDListChangeNodeState : CmdBase
    {
        public CmdRemotePDListChangeNodeState()
        {
            _CanExecuteMethod = OnCanExecute;
            _ExecuteMethod = OnExecute;
        }

        public bool OnCanExecute(object parameter)
        {
            return (parameter as ICmdParamsRemotePDListChangeNodeState)?.RemotePDListItemMultiLevel?.RemotePDListItem != null;
        }

        public void OnExecute(object parameter)
        {
            if (!OnCanExecute(parameter))
                return;

            var item = ((ICmdParamsRemotePDListChangeNodeState)parameter).RemotePDListItemMultiLevel.RemotePDListItem;

            // Node states other than Open and Close are left as they are.
            switch (item.NodeState)
            {
                case ListNodeState.Close:
                    item.NodeState = ListNodeState.Open;
                    break;

                case ListNodeState.Open:
                    item.NodeState = ListNodeState.Close;
                    break;
            }
        }
    }
}
