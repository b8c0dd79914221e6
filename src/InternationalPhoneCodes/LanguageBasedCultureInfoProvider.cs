/*
 * Resolves the culture from the languages service's current language each time it is asked.
 * Country names therefore follow a language change on the next call rather than a cached value.
 */
using System.Globalization;
using Interfaces.Services.IO.LanguagesService;

namespace InternationalPhoneCodes
{
    public class LanguageBasedCultureInfoProvider : ICultureInfoProvider
    {
        private readonly ILanguagesService _languageService;

        public LanguageBasedCultureInfoProvider(ILanguagesService languageService)
        {
            _languageService = languageService;
        }

        public CultureInfo GetCultureInfo()
        {
            return CultureInfo.GetCultureInfo(_languageService.GetCurrentLanguage().Localizable);
        }
    }
}
