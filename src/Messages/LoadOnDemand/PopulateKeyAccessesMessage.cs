/*
 * Immutable message with a direction flag and an int array of key ids, stored as passed.
 */
using Interfaces.Managers;

namespace Messages.LoadOnDemand
{
    public class PopulateKeyAccessesMessage : IMessageBase
    {
        public PopulateKeyAccessesMessage(bool moveDown, int[] keyIds)
        {
            MoveDown = moveDown;
            KeyIds = keyIds;
        }

        public bool MoveDown { get; }

        public int[] KeyIds { get; }
    }
}
