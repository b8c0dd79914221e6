/*
 * Read-only message reporting a new ListNodeState for one IRemotePDListItemMultiLevel. Both values
 * are set once in the constructor and exposed through getter-only properties, so receivers read
 * exactly what the sender passed.
 */
using Interfaces.LoadOnDemanController.UIModel;
using Interfaces.Managers;
using Types.UI;

namespace Messages.RemotePDs
{
    public class StatusChangedForNodeInRemotePDListMessage : IMessageBase
    {
        private IRemotePDListItemMultiLevel _ItemMultiLevel;
        private ListNodeState _NewStatus;

        public StatusChangedForNodeInRemotePDListMessage(IRemotePDListItemMultiLevel item, ListNodeState newStatus, bool cliqNode = true)
        {
            _ItemMultiLevel = item;
            _NewStatus = newStatus;
        }


        public IRemotePDListItemMultiLevel ItemMultiLevel
        {
            get
            {
                return _ItemMultiLevel;
            }
        }

        public ListNodeState NewStatus
        {
            get
            {
                return _NewStatus;
            }
        }
    }
}
