/*
 * Carries only the IMechanicalPosition, read-only after construction; compared with
 * MechanicalPositionCreatedMessage it has no SystemContext, so a receiver needing the context must
 * obtain it some other way.
 */
#region Using directives

using Interfaces.Managers;
using Interfaces.Entities.Systems;

#endregion

namespace MessagesManager.Messages.KeyList
{
    public class MechanicalPositionUpdatedMessage : IMessageBase
    {
        #region Properties

        private IMechanicalPosition _MechanicalPosition;
        public IMechanicalPosition MechanicalPosition => _MechanicalPosition;

        #endregion

        #region Construction

        public MechanicalPositionUpdatedMessage(IMechanicalPosition mechanicalPosition)
        {
            _MechanicalPosition = mechanicalPosition;
        }

        #endregion
    }
}
