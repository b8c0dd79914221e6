/*
 * Bundles an electronic product field identifier, its stored database value and an integer zone
 * for a cancelled field update. All of these can be reassigned through their properties.
 */
using Interfaces.Managers;

namespace Messages.ElectronicProducts.ElectronicProducts
{
    public class ElectronicProductFieldCancelUpdateMessage : IMessageBase
    {
        private int _IDField;
        private object _DBValue;
        /// <summary>
        /// Null until assigned through FrameworkElement, because the constructor has no parameter
        /// for it.
        /// </summary>
        private object _FrameworkElement;
        private int _Zone;

        /// <summary>
        /// Callers that omit zone get 0; for example, new
        /// ElectronicProductFieldCancelUpdateMessage(5, value) yields Zone == 0.
        /// </summary>
        public ElectronicProductFieldCancelUpdateMessage(int idField, object dbValue, int zone = 0)
        {
            _IDField = idField;
            _DBValue = dbValue;
            _Zone = zone;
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

        public int Zone
        {
            get { return _Zone; }
            set { _Zone = value; }
        }

        #endregion
    }
}
