/*
 * Message carrying a field id, a value and the IReseller they belong to. The constructor fills
 * three of the four fields, and every property has a public setter, so any receiver can rewrite
 * the payload.
 */
using Interfaces.Entities.General;
using Interfaces.Managers;

namespace Messages.Resellers
{
    public class ResellerFieldCancelUpdateMessage : IMessageBase
    {

        private int _IDField;
        /// <summary>
        /// An object, so any value, including null, is accepted; receivers must cast it to the type
        /// they expect.
        /// </summary>
        private object _Value;
        /// <summary>
        /// Left null by the constructor, and only set if someone assigns FrameworkElement after
        /// construction.
        /// </summary>
        private object _FrameworkElement;
        private IReseller _Reseller;

        public ResellerFieldCancelUpdateMessage(int idField, object value, IReseller reseller)
        {
            _IDField = idField;
            _Value = value;
            _Reseller = reseller;
        }

        public IReseller Reseller
        {
            get
            {
                return _Reseller;
            }

            set
            {
                _Reseller = value;
            }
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

        public object Value
        {
            get
            {
                return _Value;
            }

            set
            {
                _Value = value;
            }
        }

        public object FrameworkElement
        {
            get
            {
                return _FrameworkElement;
            }

            set
            {
                _FrameworkElement = value;
            }
        }
    }
}
