using System.Collections.Generic;
using Interfaces.ClassFactory;
using Interfaces.Entities.Misc;
using Interfaces.Services;
using ViewModels.Base;

namespace ViewModels.Frames.Cards
{
    /// <summary>
    /// The card of the system selected in the system list, with the phone codes its fields offer.
    /// </summary>
    public class VMSystemCardInList : VMLanguage
    {
        private readonly IInternationalPhoneCodesService _phoneCodesService;

        public VMSystemCardInList(IClassFactory classFactory, IInternationalPhoneCodesService phoneCodesService)
        {
            _phoneCodesService = phoneCodesService;
        }

        public IReadOnlyList<IInternationalPhoneCode> PhoneCodes => _phoneCodesService.GetInternationalPhoneCodes();
    }
}
