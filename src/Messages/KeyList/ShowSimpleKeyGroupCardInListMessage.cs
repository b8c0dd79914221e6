/*
 * Carries a key group identifier and a UIBehaviour mode, both held in get-only auto-properties
 * that only the constructor can set.
 */
using Interfaces.Managers;
using Types.General;

namespace Messages.KeyList
{
    public class ShowSimpleKeyGroupCardInListMessage : IMessageBase
    {
        public ShowSimpleKeyGroupCardInListMessage(int keyGroupId, UIBehaviour mode)
        {
            KeyGroupId = keyGroupId;
            Mode = mode;
        }

        #region public properties

        public int KeyGroupId { get; }

        public UIBehaviour Mode { get; }

        #endregion
    }
}
