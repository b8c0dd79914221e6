/*
 * Carries one ICylinder, stored by the constructor and exposed read-only through the Cylinder
 * property.
 */
using Interfaces.Entities.Systems.Cylinders;
using Interfaces.Managers;

namespace MessagesManager.Messages.Cylinder
{
    public class CylinderCreatedMessage
        : IMessageBase
    {
        private ICylinder _Cylinder;

        public CylinderCreatedMessage(ICylinder cylinder)
        {
            _Cylinder = cylinder;
        }
        public ICylinder Cylinder => _Cylinder;
    }
}
