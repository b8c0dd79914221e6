/*
 * Bundles a field identifier with its stored database value for a cancelled update of an AA key
 * field. All state lives in three mutable fields, each exposed through a read-write property.
 */
using Interfaces.Managers;

namespace Messages.AAKeyList
{
    public class AAKeyFieldCancelUpdateMessage : IMessageBase
    {
        private int _IDField;
        private object _DBValue;
        /// <summary>
        /// The constructor leaves this null. Only the FrameworkElement setter fills it.
        /// </summary>
        private object _FrameworkElement;

        public AAKeyFieldCancelUpdateMessage(int idField, object dbValue)
        {
            _IDField = idField;
            _DBValue = dbValue;
        }

        #region public properties

        public int IDField
        {
            get { return _IDField; }
            set { _IDField = value; }
        }

        public object DBValue
        {
            get { return _DBValue; }
            set { _DBValue = value; }
        }

        public object FrameworkElement
        {
            get { return _FrameworkElement; }
            set { _FrameworkElement = value; }
        }

        #endregion
    }
}
