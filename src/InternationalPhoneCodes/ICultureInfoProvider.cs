/*
 * Supplies the culture that decides the language of country names.
 */
using System.Globalization;

namespace InternationalPhoneCodes
{
    public interface ICultureInfoProvider
    {
        CultureInfo GetCultureInfo();
    }
}
