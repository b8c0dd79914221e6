/*
 * Carries one IKeyGroup, set by the constructor and exposed only through a getter, so the message
 * always refers to the group it was built with.
 */
#region Using directives

using Interfaces.Managers;
using Interfaces.Entities.Systems;

#endregion

namespace MessagesManager.Messages.KeyList
{
    public class KeyGroupUpdatedMessage : IMessageBase
    {
        #region Properties

        private IKeyGroup _KeyGroup;
        public IKeyGroup KeyGroup => _KeyGroup;
        #endregion

        #region Construction

        public KeyGroupUpdatedMessage(IKeyGroup keyGroup)
        {
            _KeyGroup = keyGroup;
        }

        #endregion
    }
}
