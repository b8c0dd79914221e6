/*
 * Carries a cylinder typed only as object, so receivers must cast it; the property stays settable
 * after construction.
 */
using Interfaces.Managers;

namespace MessagesManager.Messages.CylinderList
{
    public class CurrentCylinderUpdatedMessage : IMessageBase
    {
        object _Cylinder;

        public object Cylinder { get => _Cylinder; set => _Cylinder = value; }

        public CurrentCylinderUpdatedMessage(object cylinder)
        {
            _Cylinder = cylinder;
        }
    }
}
