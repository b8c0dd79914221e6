/*
 * Carries one ISystemContext fixed at construction; receivers can read but not replace it, and the
 * type alone separates it from the other context-only messages.
 */
#region Using directives

using Interfaces.Services;
using Interfaces.Managers;

#endregion

namespace MessagesManager.Messages.SystemLoader
{
    public class BeginLoadSystemMessage : IMessageBase
    {
        #region Properties

        private ISystemContext _SystemContext;
        public ISystemContext SystemContext => _SystemContext;
        #endregion

        #region Construction

        public BeginLoadSystemMessage(ISystemContext systemContext)
        {
            _SystemContext = systemContext;
        }

        #endregion
    }
}
