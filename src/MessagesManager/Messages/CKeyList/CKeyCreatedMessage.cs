/*
 * Carries an ICKey as an IMessageBase message; the constructor stores it, and the settable CKey
 * property can replace it later.
 */
using Interfaces.Entities.Systems;
using Interfaces.Managers;

namespace MessagesManager.Messages.CKeyList
{
    public class CKeyCreatedMessage : IMessageBase
    {
        private ICKey _CKey;

        public ICKey CKey { get => _CKey; set => _CKey = value; }

        public CKeyCreatedMessage(ICKey cKey)
        {
            _CKey = cKey;
        }
    }
}
