/*
 * Builds the list of international phone codes. Each country entry from TelephoneCodeData becomes
 * an InternationalPhoneCode holding its first dialing code, its ISO code and a country name
 * formatted for the culture the provider returns. The list is rebuilt on every call, so the
 * culture is read again each time. Lookup by ISO scans that freshly built list. Two factory
 * methods wire the private constructor with either a language-driven or an invariant culture
 * provider.
 */
using System.Collections.Generic;
using System.Linq;
using DataModel.Misc;
using Interfaces;
using Interfaces.Entities.Misc;
using Interfaces.Services;
using Interfaces.Services.IO.LanguagesService;
using PhoneCodes;

namespace InternationalPhoneCodes
{
    public class InternationalPhoneCodesService : IInternationalPhoneCodesService
    {
        private readonly ICountryNameFormatter _countryNameFormatter;
        private readonly ICultureInfoProvider _cultureInfoProvider;
        private readonly TelephoneCodeData _telephoneCodeData;

        private InternationalPhoneCodesService(ICountryNameFormatter countryNameFormatter, ICultureInfoProvider cultureInfoProvider,
            TelephoneCodeData telephoneCodeData)
        {
            _countryNameFormatter = countryNameFormatter;
            _cultureInfoProvider = cultureInfoProvider;
            _telephoneCodeData = telephoneCodeData;
        }

        public IReadOnlyList<IInternationalPhoneCode> GetInternationalPhoneCodes()
        {
            return _telephoneCodeData.
            PrefixCodes.
            Select(CreateInternacionalPhoneCode).
            ToList();
        }

        public IInternationalPhoneCode GetInternationalPhoneCodeByIso(string iso)
        {
            // Returns null when no entry matches. The string comparison is ordinal and
            // case-sensitive.
            return GetInternationalPhoneCodes().FirstOrDefault(pc => pc.CountryISOCode == iso);
        }

        private IInternationalPhoneCode CreateInternacionalPhoneCode(PrefixCodeByCountry prefixCodeByCountry)
        {
            // Only the first of a country's telephone codes is kept, and First throws if the
            // country has none. The culture is fetched once per entry, not once per list.
            return new InternationalPhoneCode
            {
                CountryCode = prefixCodeByCountry.TelephoneCountryCodes.First().Code.ToString(),
                CountryISOCode = prefixCodeByCountry.CountryIsoCodeAsString,
                Name = _countryNameFormatter.Format(prefixCodeByCountry.CountryIsoCode, _cultureInfoProvider.GetCultureInfo())
            };
        }

        public static InternationalPhoneCodesService CreateLanguageSpecificPhoneCodesService(ILanguagesService languageService)
        {
            return new InternationalPhoneCodesService(new CountryNameFormatter(), 
                new LanguageBasedCultureInfoProvider(languageService), 
                TelephoneCodeData.CreateInstance());
        }

        public static InternationalPhoneCodesService CreateLanguageInvariantPhoneCodesService()
        {
            return new InternationalPhoneCodesService(new CountryNameFormatter(),
                new InvariantCultureInfoProvider(),
                TelephoneCodeData.CreateInstance());
        }
    }
}
