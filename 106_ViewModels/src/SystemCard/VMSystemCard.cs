using System.Collections.Generic;
using Interfaces.ClassFactory;
using Interfaces.Entities.Misc;
using Interfaces.Services;
using ViewModels.Base;

namespace ViewModels.SystemCard
{
    /// <summary>
    /// The card of a new system: the phone codes and time zones its fields offer.
    /// </summary>
    public class VMSystemCard : VMLanguage
    {
        private readonly IInternationalPhoneCodesService _phoneCodesService;

        public VMSystemCard(IClassFactory classFactory, IInternationalPhoneCodesService phoneCodesService, ITimeZoneService timeZoneService)
        {
            _phoneCodesService = phoneCodesService;
            TimeZoneService = timeZoneService;
        }

        public IReadOnlyList<IInternationalPhoneCode> PhoneCodes => _phoneCodesService.GetInternationalPhoneCodes();

        public ITimeZoneService TimeZoneService { get; }
    }
}
