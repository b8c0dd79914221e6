/*
 * Carries one ISystemContext, set once by the constructor and exposed through a getter; it has the
 * same shape as SystemLoadingRequestCancelMessage and differs only in its type.
 */
#region Using directives

using Interfaces.Services;
using Interfaces.Managers;

#endregion

namespace MessagesManager.Messages.SystemLoader
{
    public class SystemLoadingCancelledMessage : IMessageBase
    {
        #region Properties

        private ISystemContext _SystemContext;
        public ISystemContext SystemContext => _SystemContext;
        #endregion

        #region Construction

        public SystemLoadingCancelledMessage(ISystemContext systemContext)
        {
            _SystemContext = systemContext;
        }

        #endregion
    }
}
