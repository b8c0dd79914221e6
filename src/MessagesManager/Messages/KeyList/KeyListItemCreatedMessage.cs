/*
 * Bundles the system context, the created IKeyListItem and an integer list id into one read-only
 * payload.
 */
#region Using directives

using Interfaces.Services;
using Interfaces.Managers;
using Interfaces.UI.KeyList;

#endregion

namespace MessagesManager.Messages.KeyList
{
    public class KeyListItemCreatedMessage : IMessageBase
    {
        #region Properties

        private ISystemContext _SystemContext;
        public ISystemContext SystemContext => _SystemContext;

        private IKeyListItem _KeyListItem;
        public IKeyListItem KeyListItem => _KeyListItem;
        private int _IDList;
        public int IDList => _IDList;

        #endregion

        #region Construction

        /// <summary>
        /// Arguments are stored without validation, and none of the three fields can change later,
        /// since the class assigns them only here.
        /// </summary>
        public KeyListItemCreatedMessage(ISystemContext systemContext, IKeyListItem keyListItem, int idList)
        {
            _SystemContext = systemContext;
            _KeyListItem = keyListItem;
            _IDList = idList;
        }

        #endregion
    }
}
