/*
 * Bundles a system context, an IPDListItem and an integer list id; it mirrors
 * KeyListItemCreatedMessage with an IPDListItem in place of the key item.
 */
#region Using directives

using Interfaces.Services;
using Interfaces.Managers;
using Interfaces.UI.PDList;

#endregion

namespace MessagesManager.Messages.PDList
{
    public class PDListItemCreatedMessage : IMessageBase
    {
        #region Properties

        private ISystemContext _SystemContext;
        public ISystemContext SystemContext => _SystemContext;

        private IPDListItem _PDListItem;
        public IPDListItem PDListItem => _PDListItem;
        private int _IDList;
        public int IDList => _IDList;

        #endregion

        #region Construction

        /// <summary>
        /// All three values are stored as given and cannot change later, since this constructor is
        /// the only place that assigns them.
        /// </summary>
        public PDListItemCreatedMessage(ISystemContext systemContext, IPDListItem pdListItem, int idList)
        {
            _SystemContext = systemContext;
            _PDListItem = pdListItem;
            _IDList = idList;
        }

        #endregion
    }
}
