/*
 * Immutable message with a direction flag and an array of cylinder ids. Only the array reference
 * is stored, so its elements remain writable.
 */
using Interfaces.Entities.Systems;
using Interfaces.Managers;

namespace Messages.LoadOnDemand
{
    public class PopulateCylindersAccessesMessage : IMessageBase
    {
        public PopulateCylindersAccessesMessage(bool moveDown, int[] cylinderIds)
        {
            MoveDown = moveDown;
            CylinderIds = cylinderIds;
        }

        public bool MoveDown { get; }

        public int[] CylinderIds { get; }
    }
}
