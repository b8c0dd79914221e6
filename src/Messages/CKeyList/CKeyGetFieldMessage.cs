/*
 * Message wrapping one IGetCKeyFieldResult. The constructor stores the reference as given, with no
 * null check, and the public setter can swap it later.
 */
using Interfaces.GetFieldResults;
using Interfaces.Managers;

namespace Messages.CKeyList
{
    public class CKeyGetFieldMessage : IMessageBase
    {
        private IGetCKeyFieldResult _FieldResult;

        public CKeyGetFieldMessage(IGetCKeyFieldResult fieldResult)
        {
            _FieldResult = fieldResult;
        }

        public IGetCKeyFieldResult FieldResult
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
