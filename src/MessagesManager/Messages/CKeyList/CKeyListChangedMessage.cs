/*
 * Carries an ICKeyListItems collection, which stays settable after construction.
 */
using Interfaces.Managers;
using Interfaces.UI.CKeyList;

namespace MessagesManager.Messages.CKeyList
{
    public class CKeyListChangedMessage : IMessageBase
    {
        private ICKeyListItems _List;

        public ICKeyListItems List { get => _List; set => _List = value; }

        public CKeyListChangedMessage(ICKeyListItems list)
        {
            _List = list;
        }

        /// <summary>
        /// Leaves List null until a caller assigns it through the property.
        /// </summary>
        public CKeyListChangedMessage()
        {

        }
    }
}
