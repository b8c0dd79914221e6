/*
 * Holds a single ISystemContext set by the constructor and read through a getter only; apart from
 * its type it matches BeginLoadSystemMessage and BeginSaveSystemMessage.
 */
#region Using directives

using Interfaces.Services;
using Interfaces.Managers;

#endregion

namespace MessagesManager.Messages.SystemLoader
{
    public class BeginCloseSystemMessage : IMessageBase
    {
        #region Properties

        private ISystemContext _SystemContext;
        public ISystemContext SystemContext => _SystemContext;
        #endregion

        #region Construction

        public BeginCloseSystemMessage(ISystemContext systemContext)
        {
            _SystemContext = systemContext;
        }

        #endregion
    }
}
