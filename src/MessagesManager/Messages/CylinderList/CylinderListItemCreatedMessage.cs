/*
 * Carries an ISystemContext, the new ICylinderListItem and an integer list ID; the constructor
 * stores all three, and get-only properties expose them.
 */
using Interfaces.Managers;
using Interfaces.Services;
using Interfaces.UI.CylinderList;

namespace MessagesManager.Messages.CylinderList
{
    public class CylinderListItemCreatedMessage : IMessageBase
    {
        private ISystemContext _SystemContext;
        private ICylinderListItem _CylinderListItem;
        /// <summary>
        /// Kept apart from the item itself; nothing here checks that the two agree.
        /// </summary>
        private int _IDList;

        public ISystemContext SystemContext => _SystemContext;
        public ICylinderListItem CylinderListItem => _CylinderListItem;
        public int IDList => _IDList;

        public CylinderListItemCreatedMessage(ISystemContext systemContext, ICylinderListItem cylinderListItem, int idList)
        {
            _SystemContext = systemContext;
            _CylinderListItem = cylinderListItem;
            _IDList = idList;
        }
    }
}
