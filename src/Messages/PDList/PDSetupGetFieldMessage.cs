/*
 * Message wrapping one IGetPDSetupFieldResult. The constructor stores the reference unchecked, and
 * the public setter lets any holder of the message replace it.
 */
using Interfaces.GetFieldResults;
using Interfaces.Managers;

namespace Messages.PDList
{
    public class PDSetupGetFieldMessage : IMessageBase
    {
        #region fields
        private IGetPDSetupFieldResult _FieldResult;
        #endregion

        public PDSetupGetFieldMessage(IGetPDSetupFieldResult fieldResult)
        {
            _FieldResult = fieldResult;
        }


        public IGetPDSetupFieldResult FieldResult
        {
            get
            {
                return _FieldResult;
            }

            set
            {
                _FieldResult = value;
            }
        }
    }
}
