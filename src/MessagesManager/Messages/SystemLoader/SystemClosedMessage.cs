/*
 * Carries the ISystem passed at construction, read-only afterwards; unlike the closing messages
 * beside it, it holds the system itself rather than an ISystemContext.
 */
#region Using directives

using Interfaces.Entities.Systems;
using Interfaces.Managers;

#endregion

namespace MessagesManager.Messages.SystemLoader
{
    public class SystemClosedMessage : IMessageBase
    {
        #region Properties

        private ISystem _System;
        public ISystem System => _System;
        #endregion

        #region Construction

        public SystemClosedMessage(ISystem system)
        {
            _System = system;
        }

        #endregion
    }
}
