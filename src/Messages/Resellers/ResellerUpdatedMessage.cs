/*
 * Message wrapping one IReseller. The constructor stores the reference unchecked, and the public
 * setter lets a receiver replace it for later readers.
 */
using Interfaces.Entities.General;
using Interfaces.Managers;

namespace Messages.Resellers
{
    public class ResellerUpdatedMessage : IMessageBase
    {
        private IReseller _Reseller;

        public ResellerUpdatedMessage(IReseller reseller)
        {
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
    }
}
