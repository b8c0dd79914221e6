/*
 * Pairs an ICKey with a UIBehaviour mode from Types.General; both come from the constructor and
 * stay replaceable through public setters.
 */
using Interfaces.Entities.Systems;
using Interfaces.Managers;
using Types.General;

namespace MessagesManager.Messages.CKeyList
{
    public class ShowSimpleCKeyCardInListMessage : IMessageBase
    {
        private ICKey _CKey;
        private UIBehaviour _Mode;

        public ICKey CKey { get => _CKey; set => _CKey = value; }
        public UIBehaviour Mode { get => _Mode; set => _Mode = value; }

        public ShowSimpleCKeyCardInListMessage(ICKey cKey, UIBehaviour mode)
        {
            _CKey = cKey;
            _Mode = mode;
        }
    }
}
