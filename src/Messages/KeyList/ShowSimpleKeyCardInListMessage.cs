/*
 * Immutable message carrying a key id, a KeyListItemType and a UIBehaviour. All three are set once
 * in the constructor through getter-only auto-properties.
 */
using Interfaces.Managers;
using Types.General;
using Types.KeyList;

namespace Messages.KeyList
{
    public class ShowSimpleKeyCardInListMessage : IMessageBase
    { 
        public ShowSimpleKeyCardInListMessage(int keyId, KeyListItemType type, UIBehaviour mode)
        {
            KeyId = keyId;
            Type = type;
            Mode = mode;
        }

        public int KeyId { get; }
        public KeyListItemType Type { get; }
        public UIBehaviour Mode { get; }
    }
}
