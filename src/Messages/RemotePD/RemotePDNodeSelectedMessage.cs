/*
 * Message carrying one IRemotePDListItemMultiLevel, set in the constructor and exposed read-only.
 * The property blocks reassignment, but not changes made through the shared item.
 */
using Interfaces.LoadOnDemanController.UIModel;
using Interfaces.Managers;

namespace Messages.RemotePD
{
    public class RemotePDNodeSelectedMessage : IMessageBase
    {
        private IRemotePDListItemMultiLevel _ItemMultiLevel;

        public RemotePDNodeSelectedMessage(IRemotePDListItemMultiLevel item)
        {
            _ItemMultiLevel = item;
        }


        public IRemotePDListItemMultiLevel ItemMultiLevel
        {
            get
            {
                return _ItemMultiLevel;
            }
        }
    }
}
