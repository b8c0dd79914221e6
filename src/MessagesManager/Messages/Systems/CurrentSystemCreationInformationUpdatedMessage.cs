/*
 * Carries an ISystem, stored by the constructor and replaceable through the System property, with
 * no null check.
 */
using Interfaces.Entities.Systems;
using Interfaces.Managers;

namespace MessagesManager.Messages.Systems
{
    public class CurrentSystemCreationInformationUpdatedMessage : IMessageBase
    {
        private ISystem _System;

        public ISystem System { get => _System; set => _System = value; }

        public CurrentSystemCreationInformationUpdatedMessage(ISystem system)
        {
            _System = system;
        }
    }
}
