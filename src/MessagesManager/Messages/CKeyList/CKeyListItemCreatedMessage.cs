/*
 * Carries an ISystemContext, the new ICKeyListItem and an integer list ID; the constructor stores
 * all three, and get-only properties expose them.
 */
using Interfaces.Managers;
using Interfaces.Services;
using Interfaces.UI.CKeyList;

namespace MessagesManager.Messages.CKeyList
{
    public class CKeyListItemCreatedMessage : IMessageBase
    {
        private ISystemContext _SystemContext;
        private ICKeyListItem _CKeyListItem;
        /// <summary>
        /// Stored as passed; nothing here checks that it matches the item or the context.
        /// </summary>
        private int _IDList;

        public ISystemContext SystemContext => _SystemContext;
        public ICKeyListItem CKeyListItem => _CKeyListItem;
        public int IDList => _IDList;

        public CKeyListItemCreatedMessage(ISystemContext systemContext, ICKeyListItem cKeyListItem, int idList)
        {
            _SystemContext = systemContext;
            _CKeyListItem = cKeyListItem;
            _IDList = idList;
        }
    }
}
