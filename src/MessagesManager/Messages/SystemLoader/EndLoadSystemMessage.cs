/*
 * Carries one ISystemContext stored by the constructor and exposed through a getter only; it has
 * the same shape as BeginLoadSystemMessage and differs only in type.
 */
#region Using directives

using Interfaces.Services;
using Interfaces.Managers;

#endregion

namespace MessagesManager.Messages.SystemLoader
{
    public class EndLoadSystemMessage : IMessageBase
    {
        #region Properties

        private ISystemContext _SystemContext;
        public ISystemContext SystemContext => _SystemContext;
        #endregion

        #region Construction

        public EndLoadSystemMessage(ISystemContext systemContext)
        {
            _SystemContext = systemContext;
        }

        #endregion
    }
}
