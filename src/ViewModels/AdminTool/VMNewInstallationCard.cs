using Interfaces.ClassFactory;
using Interfaces.Services;

namespace ViewModels.AdminTool
{
    /// <summary>
    /// The card of a new installation in the administration tool.
    /// </summary>
    public class VMNewInstallationCard : VMInstallationCard
    {
        public VMNewInstallationCard(IClassFactory classFactory, IInternationalPhoneCodesService phoneCodesService)
            : base(classFactory, phoneCodesService)
        {
        }
    }
}
