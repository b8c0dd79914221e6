/*
 * Message wrapping one IRemotePDListItem. The item is stored as passed and can be replaced through
 * the public setter after construction.
 */
using Interfaces.Managers;
using Interfaces.UI.RemotePD;

namespace Messages.RemotePDs
{
    public class RemotePDSelectedToProgramMessage : IMessageBase
    {
        #region fields
        private IRemotePDListItem _Item;
        #endregion

        public RemotePDSelectedToProgramMessage(IRemotePDListItem item)
        {
            _Item = item;
        }

        public IRemotePDListItem Item
        {
            get
            {
                return _Item;
            }

            set
            {
                _Item = value;
            }
        }
    }
}
