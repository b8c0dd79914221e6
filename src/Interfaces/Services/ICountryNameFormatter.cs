/*
 * Formats a country ISO code as a name for a culture.
 */
using System.Globalization;
using PhoneCodes;

namespace Interfaces.Services
{
    public interface ICountryNameFormatter
    {
        string Format(CountryIsoCode code, CultureInfo cultureInfo);
    }
}
