/*
 * Reports a failed validation of a downloader field. It carries the integer field identifier and
 * the value passed as oldValue, and both remain replaceable after construction through IDField and
 * OldValue.
 */
using Interfaces.Managers;

namespace Messages.ElectronicProducts.Downloaders
{
    public class ValidationDownloaderIDFieldFailsMessage : IMessageBase
    {
        private int _IDField;
        private object _OldValue;

        public ValidationDownloaderIDFieldFailsMessage(int idField, object oldValue)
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
