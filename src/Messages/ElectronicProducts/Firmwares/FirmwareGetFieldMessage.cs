/*
 * Wraps an IGetASIC2FirmwareFieldResult so that a firmware field lookup result can be sent as an
 * IMessageBase. The stored reference can be replaced through FieldResult.
 */
using Interfaces.Managers;
using Interfaces.GetFieldResults;

namespace Messages.ElectronicProducts.Firmwares
{
    public class FirmwareGetFieldMessage: IMessageBase
    {
        private IGetASIC2FirmwareFieldResult _FieldResult;

        public FirmwareGetFieldMessage(IGetASIC2FirmwareFieldResult fieldResult)
        {
            _FieldResult = fieldResult;
        }

        #region public properties

        public IGetASIC2FirmwareFieldResult FieldResult
        {
            get { return _FieldResult; }
            set { _FieldResult = value; }
        }

        #endregion
    }
}
