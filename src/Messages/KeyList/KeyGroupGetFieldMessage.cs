/*
 * Wraps an IGetKeyGroupFieldResult so that a key group field lookup result can travel as an
 * IMessageBase. The reference is stored as given.
 */
using Interfaces.Managers;
using Interfaces.GetFieldResults;

namespace Messages.KeyList
{
    public class KeyGroupGetFieldMessage : IMessageBase
    {
        private IGetKeyGroupFieldResult _FieldResult;

        public KeyGroupGetFieldMessage(IGetKeyGroupFieldResult fieldResult)
        {
            _FieldResult = fieldResult;
        }

        #region public properties

        public IGetKeyGroupFieldResult FieldResult
        {
            get { return _FieldResult; }
            set { _FieldResult = value; }
        }

        #endregion
    }
}
