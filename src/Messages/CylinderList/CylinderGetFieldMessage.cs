/*
 * Wraps an IGetCylinderFieldResult so that a cylinder field lookup result can be sent as an
 * IMessageBase. FieldResult returns the stored reference, which may be reassigned.
 */
using Interfaces.Managers;
using Interfaces.GetFieldResults;

namespace Messages.CylinderList
{
    public class CylinderGetFieldMessage : IMessageBase
    {
        private IGetCylinderFieldResult _FieldResult;

        public CylinderGetFieldMessage(IGetCylinderFieldResult fieldResult)
        {
            _FieldResult = fieldResult;
        }

        #region public properties

        public IGetCylinderFieldResult FieldResult
        {
            get { return _FieldResult; }
            set { _FieldResult = value; }
        }

        #endregion
    }
}
