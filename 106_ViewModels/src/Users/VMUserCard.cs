using System.Collections.Generic;
using Interfaces.ClassFactory;
using Interfaces.Entities.Misc;
using Interfaces.Services;
using Interfaces.Services.Functionality;
using ViewModels.Base;

namespace ViewModels.Users
{
    /// <summary>
    /// The card of a user: the phone codes its fields offer and the installation rights that
    /// decide what the user may be given.
    /// </summary>
    public class VMUserCard : VMLanguage
    {
        private readonly IInternationalPhoneCodesService _phoneCodesService;

        public VMUserCard(IClassFactory classFactory, IInternationalPhoneCodesService phoneCodesService, IInstallationRightsService installationRights)
        {
            _phoneCodesService = phoneCodesService;
            InstallationRights = installationRights;
        }

        public IReadOnlyList<IInternationalPhoneCode> PhoneCodes => _phoneCodesService.GetInternationalPhoneCodes();

        public IInstallationRightsService InstallationRights { get; }
    }
}
