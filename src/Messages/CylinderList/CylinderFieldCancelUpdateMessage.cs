/*
 * Bundles a cylinder field identifier with its stored database value for a cancelled field update.
 * The constructor fills only those two and leaves the third field for later assignment.
 */
using Interfaces.Managers;

namespace Messages.CylinderList
{
    public class CylinderFieldCancelUpdateMessage : IMessageBase
    {
        private int _IDField;
        private object _DBValue;
        /// <summary>
        /// Stays null until set through the FrameworkElement property, because the constructor has
        /// no parameter for it.
        /// </summary>
        private object _FrameworkElement;

        public CylinderFieldCancelUpdateMessage(int idField, object dbValue)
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
