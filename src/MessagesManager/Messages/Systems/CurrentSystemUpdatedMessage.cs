/*
 * Carries an ISystem, set by the constructor and replaceable through the settable System property.
 */
using Interfaces.Entities.Systems;
using Interfaces.Managers;

namespace MessagesManager.Messages.Systems
{
    public class CurrentSystemUpdatedMessage : IMessageBase
    {
        private ISystem _System;

        public ISystem System { get => _System; set => _System = value; }

        public CurrentSystemUpdatedMessage(ISystem system)
        {
            _System = system;
        }
    }
}
