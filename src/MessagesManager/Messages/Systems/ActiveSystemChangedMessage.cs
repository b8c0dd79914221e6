/*
 * Carries an ISystemContext, set in the constructor and replaceable through the SystemContext
 * property, with no null check.
 */
using Interfaces.Managers;
using Interfaces.Services;

namespace MessagesManager.Messages.Systems
{
    public class ActiveSystemChangedMessage : IMessageBase
    {
        ISystemContext _SystemContext;

        public ISystemContext SystemContext { get => _SystemContext; set => _SystemContext = value; }

        public ActiveSystemChangedMessage(ISystemContext systemContext)
        {
            _SystemContext = systemContext;
        }
    }
}
