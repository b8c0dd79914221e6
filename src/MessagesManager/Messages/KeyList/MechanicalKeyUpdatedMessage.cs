/*
 * Carries one IMechanicalKey, stored at construction and exposed read-only; unlike the
 * position-created message it holds no system context.
 */
#region Using directives

using Interfaces.Managers;
using Interfaces.Entities.Systems;

#endregion

namespace MessagesManager.Messages.KeyList
{
    public class MechanicalKeyUpdatedMessage : IMessageBase
    {
        #region Properties
        private IMechanicalKey _MechanicalKey;
        public IMechanicalKey MechanicalKey => _MechanicalKey;
        #endregion

        #region Construction

        public MechanicalKeyUpdatedMessage(IMechanicalKey mechanicalKey)
        {
            _MechanicalKey = mechanicalKey;
        }

        #endregion
    }
}
