/*
 * Pairs an electronic product field identifier with the database value to keep, held in DBdValue,
 * together with an integer zone. All three remain writable after construction.
 */
using Interfaces.Managers;

namespace Messages.ElectronicProducts.ElectronicProducts
{
    public class ElectronicProductFieldKeepDBFieldValueMessage : IMessageBase
    {
        private int _IDField;
        private object _DBdValue;
        private int _Zone;

        /// <summary>
        /// Omitting zone stores 0, so a two-argument call such as (3, value) produces Zone == 0.
        /// </summary>
        public ElectronicProductFieldKeepDBFieldValueMessage(int idField, object dbValue, int zone = 0)
        {
            _IDField = idField;
            _DBdValue = dbValue;
            _Zone = zone;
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

        public int Zone
        {
            get { return _Zone; }
            set { _Zone = value; }
        }

        #endregion
    }
}
