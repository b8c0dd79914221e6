/*
 * Carries one ISystemContext through a get-only auto-property, so the context is set once in the
 * constructor and never replaced.
 */
using Interfaces.Managers;
using Interfaces.Services;

namespace MessagesManager.Messages.SystemLoader.SpecificSections
{
    public class EndLoadMechanicalKeysSectionMessage : IMessageBase
    {
        #region Construction

        public EndLoadMechanicalKeysSectionMessage(ISystemContext systemContext)
        {
            SystemContext = systemContext;
        }

        #endregion

        public ISystemContext SystemContext { get; }
    }
}
