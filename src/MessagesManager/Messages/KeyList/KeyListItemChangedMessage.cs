/*
 * Carries only an ISystemContext, stored at construction and exposed read-only; the class holds no
 * other detail about the item.
 */
#region Using directives

using Interfaces.Services;
using Interfaces.Managers;

#endregion

namespace MessagesManager.Messages.KeyList
{
    public class KeyListItemChangedMessage : IMessageBase
    {
        #region Properties

        private ISystemContext _SystemContext;
        public ISystemContext SystemContext => _SystemContext;
        #endregion

        #region Construction

        public KeyListItemChangedMessage(ISystemContext systemContext)
        {
            _SystemContext = systemContext;
        }

        #endregion
    }
}
