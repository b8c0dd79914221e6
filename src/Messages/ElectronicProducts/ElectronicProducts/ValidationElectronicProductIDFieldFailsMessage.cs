/*
 * Reports a failed validation of an electronic product field. It carries the integer identifier,
 * the value passed as oldValue and an integer zone, and all three stay writable.
 */
using Interfaces.Managers;

namespace Messages.ElectronicProducts.ElectronicProducts
{
    public class ValidationElectronicProductIDFieldFailsMessage : IMessageBase
    {
        private int _IDField;
        private object _OldValue;
        private int _Zone;

        /// <summary>
        /// Zone defaults to 0, so a call with only idField and oldValue reports zone 0.
        /// </summary>
        public ValidationElectronicProductIDFieldFailsMessage(int idField, object oldValue, int zone = 0)
        {
            _IDField = idField;
            _OldValue = oldValue;
            _Zone = zone;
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

        public int Zone
        {
            get { return _Zone; }
            set { _Zone = value; }
        }

        #endregion
    }
}
