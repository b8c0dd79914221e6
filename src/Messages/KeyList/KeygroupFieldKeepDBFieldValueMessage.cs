/*
 * Pairs a key group field identifier with the database value to keep, stored in DBdValue. Both are
 * taken as given and remain writable after construction.
 */
using Interfaces.Managers;

namespace Messages.KeyList
{
    public class KeygroupFieldKeepDBFieldValueMessage: IMessageBase
    {
        private int _IDField;
        private object _DBdValue;

        public KeygroupFieldKeepDBFieldValueMessage(int idField, object dbValue)
        {
            _IDField = idField;
            _DBdValue = dbValue;
        }

        #region public properties

        public int IDField
        {
            get { return _IDField; }
            set { _IDField = value; }
        }

        public object DBdValue
        {
            get { return _DBdValue; }
            set { _DBdValue = value; }
        }

        #endregion
    }
}
