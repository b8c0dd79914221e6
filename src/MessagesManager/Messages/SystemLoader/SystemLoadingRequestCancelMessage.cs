/*
 * Holds only the ISystemContext passed to its constructor, read-only afterwards; receivers can
 * tell it from SystemLoadingCancelledMessage only by the class type, since the data matches.
 */
#region Using directives

using Interfaces.Services;
using Interfaces.Managers;

#endregion

namespace MessagesManager.Messages.SystemLoader
{
    public class SystemLoadingRequestCancelMessage : IMessageBase
    {
        #region Properties

        private ISystemContext _SystemContext;
        public ISystemContext SystemContext => _SystemContext;
        #endregion

        #region Construction

        public SystemLoadingRequestCancelMessage(ISystemContext systemContext)
        {
            _SystemContext = systemContext;
        }

        #endregion
    }
}
