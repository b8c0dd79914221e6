/*
 * Pairs an ISystem with an ISystemIDCard; both are read-only after construction.
 */
#region Using directives

using Interfaces.Managers;
using Interfaces.Entities.Systems;

#endregion

namespace MessagesManager.Messages.MagneticCard
{
    public class SystemIDCardAssignedToSystemMessage : IMessageBase
    {
        #region Properties

        private ISystemIDCard _IDCard;
        public ISystemIDCard IDCard => _IDCard;

        private ISystem _System;
        public ISystem System => _System;
        #endregion

        #region Construction

        /// <summary>
        /// The system comes first in the parameter list though IDCard is declared first; both are
        /// stored without null checks.
        /// </summary>
        public SystemIDCardAssignedToSystemMessage(ISystem system, ISystemIDCard idCard)
        {
            _System = system;
            _IDCard = idCard;
        }

        #endregion
    }
}
