/*
 * Carries a nullable cylinder ID and a UIBehaviour mode, both fixed at construction.
 */
using Interfaces.Managers;
using Types.General;

namespace MessagesManager.Messages.CylinderList
{
    public class ShowSimpleCylinderCardInListMessage
        : IMessageBase
    {
        public ShowSimpleCylinderCardInListMessage(int? cylinderId, UIBehaviour mode)
        {
            CylinderId = cylinderId;
            Mode = mode;
        }

        /// <summary>
        /// May be null, because the constructor accepts any int? value as given.
        /// </summary>
        public int? CylinderId { get; }
        public UIBehaviour Mode { get; }
    }
}
