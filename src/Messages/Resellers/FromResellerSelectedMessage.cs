/*
 * Read-only message carrying one IInstallation under the name Reseller, set once in the
 * constructor and exposed without a setter.
 */
using Interfaces.Entities.Installation;
using Interfaces.Managers;

namespace Messages.Resellers
{
    public class FromResellerSelectedMessage : IMessageBase
    {
        private IInstallation _Reseller;

        public FromResellerSelectedMessage(IInstallation reseller)
        {
            _Reseller = reseller;
        }

        public IInstallation Reseller
        {
            get
            {
                return _Reseller;
            }
        }
    }
}
