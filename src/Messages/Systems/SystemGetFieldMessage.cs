/*
 * Message wrapping one IGetSystemFieldResult. The reference is stored unchecked, and the public
 * setter lets any holder of the message replace it.
 */
using Interfaces.GetFieldResults;
using Interfaces.Managers;

namespace Messages.Systems
{
    public class SystemGetFieldMessage : IMessageBase
    {
        private IGetSystemFieldResult _FieldResult;

        public SystemGetFieldMessage(IGetSystemFieldResult fieldResult)
        {
            _FieldResult = fieldResult;
        }

        public IGetSystemFieldResult FieldResult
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
