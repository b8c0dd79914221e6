/*
 * Wraps one IGetAAKeyFieldResult so that a field lookup result for an AA key can travel as an
 * IMessageBase. The reference is stored as given, including null.
 */
using Interfaces.Managers;
using Interfaces.GetFieldResults;

namespace Messages.AAKeyList
{
    public class AAKeyGetFieldMessage : IMessageBase
    {
        private IGetAAKeyFieldResult _FieldResult;

        public AAKeyGetFieldMessage(IGetAAKeyFieldResult fieldResult)
        {
            _FieldResult = fieldResult;
        }

        #region public properties

        public IGetAAKeyFieldResult FieldResult
        {
            get { return _FieldResult; }
            set { _FieldResult = value; }
        }

        #endregion
    }
}
