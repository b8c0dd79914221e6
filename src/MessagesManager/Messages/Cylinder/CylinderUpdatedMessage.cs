/*
 * Carries the updated ICylinder, fixed at construction, plus an optional CylinderField.
 */
using Interfaces.Entities.Systems.Cylinders;
using Interfaces.Managers;

namespace MessagesManager.Messages.Cylinder
{
    public class CylinderUpdatedMessage : IMessageBase
    {
        private ICylinder _Cylinder;

        public CylinderUpdatedMessage(ICylinder cylinder)
        {
            _Cylinder = cylinder;
        }
        public ICylinder Cylinder => _Cylinder;

        /// <summary>
        /// The constructor never sets this, so it is null unless a caller assigns it afterwards.
        /// </summary>
        public CylinderField? Field { get; set; }
    }
}
