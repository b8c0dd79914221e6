using Interfaces.Entities.Installation;
using Interfaces.Managers;

namespace Messages.Resellers
{
    /// <summary>
    /// Read-only message carrying one IInstallation under the name Reseller, set in the constructor
    /// and exposed without a setter.
    /// </summary>
    public class ToResellerSelectedMessage : IMessageBase
    {
        private IInstallation _Reseller;

        public ToResellerSelectedMessage(IInstallation reseller)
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
