/*
 * Collects each prefix code's CountryIsoCodeAsString into a set once, so CheckPhonePrefix is an
 * exact, case-sensitive membership test.
 */
using System.Linq;
using PhoneCodes;

namespace OnlineSOUtils.Utils
{
    public class PhonePrefixManager
    {
        private readonly System.Collections.Generic.HashSet<string> _prefixes;

        public PhonePrefixManager(TelephoneCodeData telephoneCodeData)
        {
            _prefixes = new System.Collections.Generic.HashSet<string>(telephoneCodeData.PrefixCodes.Select(p => p.CountryIsoCodeAsString));
        }

        public bool CheckPhonePrefix(string prefix)
        {
            return _prefixes.Contains(prefix);
        }
    }
}
