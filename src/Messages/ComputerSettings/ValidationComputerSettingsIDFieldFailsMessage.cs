/*
 * Reports a failed validation of a computer settings field. It carries the integer field
 * identifier and the value passed as oldValue, and both stay readable and writable after
 * construction.
 */
using Interfaces.Managers;

namespace Messages.ComputerSettings
{
    public class ValidationComputerSettingsIDFieldFailsMessage : IMessageBase
    {
        private int _IDField;
        private object _OldValue;

        public ValidationComputerSettingsIDFieldFailsMessage(int idField, object oldValue)
        {
            _IDField = idField;
            _OldValue = oldValue;
        }

        #region public properties

        public int IDField
        {
            get { return _IDField; }
            set { _IDField = value; }
        }

        public object OldValue
        {
            get { return _OldValue; }
            set { _OldValue = value; }
        }

        #endregion
    }
}
