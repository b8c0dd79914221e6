using Interfaces.ClassFactory;
using ViewModels.Base;

namespace ViewModels.ElectronicProducts.PDSetup
{
    /// <summary>
    /// The personal settings card of the programming device.
    /// </summary>
    public class VMPDSetupCard : VMLanguage
    {
        public VMPDSetupCard(IClassFactory classFactory)
        {
        }
    }
}
