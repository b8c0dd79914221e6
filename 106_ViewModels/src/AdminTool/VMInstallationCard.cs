using System.Collections.Generic;
using Interfaces.ClassFactory;
using Interfaces.Entities.Misc;
using Interfaces.Services;
using ViewModels.Base;

namespace ViewModels.AdminTool
{
    /// <summary>
    /// The card of an installation in the administration tool, with the phone codes its fields offer.
    /// </summary>
    public class VMInstallationCard : VMLanguage
    {
        private readonly IInternationalPhoneCodesService _phoneCodesService;

        public VMInstallationCard(IClassFactory classFactory, IInternationalPhoneCodesService phoneCodesService)
        {
            _phoneCodesService = phoneCodesService;
        }

        public IReadOnlyList<IInternationalPhoneCode> PhoneCodes => _phoneCodesService.GetInternationalPhoneCodes();
    }
}
