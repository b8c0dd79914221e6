/*
 * Wraps an IGetMechKeyFieldResult so that a mechanical key field lookup result can travel as an
 * IMessageBase. The reference is stored as given.
 */
using Interfaces.Managers;
using Interfaces.GetFieldResults;

namespace Messages.KeyList
{
    public class MechKeyGetFieldMessage: IMessageBase
    {
        private IGetMechKeyFieldResult _FieldResult;

        public MechKeyGetFieldMessage(IGetMechKeyFieldResult fieldResult)
        {
            _FieldResult = fieldResult;
        }

        #region public properties

        public IGetMechKeyFieldResult FieldResult
        {
            get { return _FieldResult; }
            set { _FieldResult = value; }
        }

        #endregion
    }
}
