/*
 * Wraps an IGetElecKeyFieldResult so that an electronic key field lookup result can travel as an
 * IMessageBase. The reference is stored as given.
 */
using Interfaces.Managers;
using Interfaces.GetFieldResults;

namespace Messages.KeyList
{
    public class ElecKeyGetFieldMessage : IMessageBase
    {
        private IGetElecKeyFieldResult _FieldResult;

        public ElecKeyGetFieldMessage(IGetElecKeyFieldResult fieldResult)
        {
            _FieldResult = fieldResult;
        }

        #region public properties

        public IGetElecKeyFieldResult FieldResult
        {
            get { return _FieldResult; }
            set { _FieldResult = value; }
        }

        #endregion
    }
}
