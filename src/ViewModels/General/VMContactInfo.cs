using Interfaces.ClassFactory;
using InternationalPhoneCodes;
using ViewModels.Base;

namespace ViewModels.General
{
    /// <summary>
    /// View model of the contact information window; the phone codes are those of the current
    /// language.
    /// </summary>
    public class VMContactInfo : VMBase
    {
        private readonly IClassFactory _classFactory;
        private readonly InternationalPhoneCodesService _internationalPhoneCodesService;

        public VMContactInfo(IClassFactory classFactory, InternationalPhoneCodesService internationalPhoneCodesService)
        {
            _classFactory = classFactory;
            _internationalPhoneCodesService = internationalPhoneCodesService;
        }
    }
}
