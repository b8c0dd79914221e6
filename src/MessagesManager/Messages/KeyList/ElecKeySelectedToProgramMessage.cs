/*
 * Wraps one IKeyListItem; the Key property has a public setter, so any holder of the message may
 * swap the item, and the constructor stores it without a null check.
 */
#region Using directives

using Interfaces.Managers;
using Interfaces.UI.KeyList;

#endregion

namespace MessagesManager.Messages.KeyList
{
    public class ElecKeySelectedToProgramMessage : IMessageBase
    {
        #region Properties

        private IKeyListItem _Key;
        public IKeyListItem Key { get => _Key; set => _Key = value; }
        #endregion

        #region Construction

        public ElecKeySelectedToProgramMessage(IKeyListItem key)
        {
            _Key = key;
        }

        #endregion
    }
}
