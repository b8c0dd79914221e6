/*
 * Carries the system context together with the created IMechanicalPosition, both fixed at
 * construction and read-only afterwards.
 */
#region Using directives

using Interfaces.Services;
using Interfaces.Managers;
using Interfaces.Entities.Systems;

#endregion

namespace MessagesManager.Messages.KeyList
{
    public class MechanicalPositionCreatedMessage : IMessageBase
    {
        #region Properties

        private ISystemContext _SystemContext;
        public ISystemContext SystemContext => _SystemContext;

        private IMechanicalPosition _MechanicalPosition;
        public IMechanicalPosition MechanicalPosition => _MechanicalPosition;

        #endregion

        #region Construction

        /// <summary>
        /// Neither argument is checked for null; receivers get exactly the references passed here.
        /// </summary>
        public MechanicalPositionCreatedMessage(ISystemContext systemContext, IMechanicalPosition mechanicalPosition)
        {
            _SystemContext = systemContext;
            _MechanicalPosition = mechanicalPosition;
        }

        #endregion
    }
}
