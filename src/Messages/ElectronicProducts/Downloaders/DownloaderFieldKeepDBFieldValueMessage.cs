/*
 * Pairs a downloader field identifier with the database value to keep, stored in DBdValue. Neither
 * value is checked, so a null value is carried as is.
 */
using Interfaces.Managers;

namespace Messages.ElectronicProducts.Downloaders
{
    public class DownloaderFieldKeepDBFieldValueMessage : IMessageBase
    {
        private int _IDField;
        private object _DBdValue;

        public DownloaderFieldKeepDBFieldValueMessage(int idField, object dbValue)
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
