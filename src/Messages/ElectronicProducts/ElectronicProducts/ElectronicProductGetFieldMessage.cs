/*
 * Wraps an IGetASIC2ElectronicProductFieldResult so that an electronic product field lookup result
 * can be passed as an IMessageBase. The reference is stored as given and can be replaced through
 * FieldResult.
 */
using Interfaces.Managers;
using Interfaces.GetFieldResults;

namespace Messages.ElectronicProducts.ElectronicProducts
{
    public class ElectronicProductGetFieldMessage : IMessageBase
    {
        private IGetASIC2ElectronicProductFieldResult _FieldResult;

        public ElectronicProductGetFieldMessage(IGetASIC2ElectronicProductFieldResult fieldResult)
        {
            _FieldResult = fieldResult;
        }

        #region public properties

        public IGetASIC2ElectronicProductFieldResult FieldResult
        {
            get { return _FieldResult; }
            set { _FieldResult = value; }
        }

        #endregion
    }
}
