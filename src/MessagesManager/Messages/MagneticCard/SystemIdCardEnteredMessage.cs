/*
 * Carries a card id string and an integer card version, both get-only auto-properties set once in
 * the constructor.
 */
#region Using directives
using Interfaces.Managers;
#endregion

namespace MessagesManager.Messages.MagneticCard
{
    public class SystemIdCardEnteredMessage : IMessageBase
    {
        public SystemIdCardEnteredMessage(string cardId, int cardVersion)
        {
            CardId = cardId;
            CardVersion = cardVersion;
        }

        public string CardId { get; }

        public int CardVersion { get; }
    }
}
