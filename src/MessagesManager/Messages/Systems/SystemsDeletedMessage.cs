/*
 * Carries a single ISystem, fixed at construction and exposed through a get-only property.
 */
using Interfaces.Entities.Systems;
using Interfaces.Managers;

namespace MessagesManager.Messages.Systems
{
    public class SystemsDeletedMessage : IMessageBase
    {
        private ISystem _System;

        public ISystem System => _System;


        public SystemsDeletedMessage(ISystem system)
        {
            _System = system;
        }
    }
}
