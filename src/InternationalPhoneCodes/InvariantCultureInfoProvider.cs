/*
 * Always returns the invariant culture, so country names do not depend on any user language.
 */
using System.Globalization;

namespace InternationalPhoneCodes
{
    public class InvariantCultureInfoProvider : ICultureInfoProvider
    {
        public CultureInfo GetCultureInfo()
        {
            return CultureInfo.InvariantCulture;
        }
    }
}
