/*
 * Message pairing a field id with a value. The constructor fills both, and the IDField and
 * DBdValue setters can overwrite them afterwards.
 */
using Interfaces.Managers;

namespace Messages.RemotePDs
{
    public class RemotePDFieldKeepDBFieldValueMessage : IMessageBase
    {
        #region fields
        private int _IDField;
        /// <summary>
        /// Holds the object passed as dbValue; null is stored without a check, and value types are
        /// boxed.
        /// </summary>
        private object _DBdValue;
        #endregion

        public RemotePDFieldKeepDBFieldValueMessage(int idField, object dbValue)
        {
            _IDField = idField;
            _DBdValue = dbValue;
        }


        public int IDField
        {
            get
            {
                return _IDField;
            }

            set
            {
                _IDField = value;
            }
        }

        public object DBdValue
        {
            get
            {
                return _DBdValue;
            }

            set
            {
                _DBdValue = value;
            }
        }
    }
}
