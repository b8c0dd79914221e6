/*
 * Announces a newly created IKeyGroup. Its reference is set in the constructor and exposed only
 * through a getter.
 */
using Interfaces.Entities.Systems;
using Interfaces.Managers;

namespace Messages.KeyList
{
    public class KeyGroupCreatedMessage : IMessageBase
    {
        private IKeyGroup _KeyGroup;

        public KeyGroupCreatedMessage(IKeyGroup keyGroup)
        {
            _KeyGroup = keyGroup;
        }

        #region public properties

        public IKeyGroup KeyGroup
        {
            get { return _KeyGroup; }
        }

        #endregion
    }
}
