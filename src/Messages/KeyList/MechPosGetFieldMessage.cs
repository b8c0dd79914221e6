/*
 * Wraps an IGetMechPosFieldResult so that a field lookup result of that kind can travel as an
 * IMessageBase. The reference is stored as given.
 */
using Interfaces.Managers;
using Interfaces.GetFieldResults;

namespace Messages.KeyList
{
    public class MechPosGetFieldMessage: IMessageBase
    {
        private IGetMechPosFieldResult _FieldResult;

        public MechPosGetFieldMessage(IGetMechPosFieldResult fieldResult)
        {
            _FieldResult = fieldResult;
        }

        #region public properties

        public IGetMechPosFieldResult FieldResult
        {
            get { return _FieldResult; }
            set { _FieldResult = value; }
        }

        #endregion
    }
}
