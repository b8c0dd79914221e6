/*
 * Carries only an ISystemContext, fixed at construction and exposed read-only; the class type is
 * the signal and the context is its whole payload.
 */
#region Using directives

using Interfaces.Services;
using Interfaces.Managers;

#endregion

namespace MessagesManager.Messages.SaveSystem
{
    public class BeginSaveSystemMessage : IMessageBase
    {
        #region Properties

        private ISystemContext _SystemContext;
        public ISystemContext SystemContext => _SystemContext;
        #endregion

        #region Construction

        public BeginSaveSystemMessage(ISystemContext systemContext)
        {
            _SystemContext = systemContext;
        }

        #endregion
    }
}
