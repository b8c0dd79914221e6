/*
 * Carries only the deleted cylinder's integer ID, fixed at construction.
 */
using Interfaces.Managers;

namespace MessagesManager.Messages.CylinderList
{
    public class CylinderDeletedMessage : IMessageBase
    {
        public CylinderDeletedMessage(int cylinderId)
        {
            CylinderId = cylinderId;
        }

        public int CylinderId { get; }
    }
}
