// Stand-in for the outside PhoneCodes library (country calling codes and territory names), which
// no registry serves. The calling codes come from the served libphonenumber-csharp package, the
// territory names from .NET's RegionInfo (English names; a region it does not know keeps its code).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using PhoneNumbers;

namespace PhoneCodes
{
    /// <summary>
    /// A two-letter ISO 3166 country code; two codes are equal when their letters are.
    /// </summary>
    public struct CountryIsoCode : IEquatable<CountryIsoCode>
    {
        private readonly string _code;

        public CountryIsoCode(string code)
        {
            _code = code?.ToUpperInvariant();
        }

        public bool Equals(CountryIsoCode other) => _code == other._code;
        public override bool Equals(object obj) => obj is CountryIsoCode other && Equals(other);
        public override int GetHashCode() => _code?.GetHashCode() ?? 0;
        public override string ToString() => _code;
        public static bool operator ==(CountryIsoCode a, CountryIsoCode b) => a.Equals(b);
        public static bool operator !=(CountryIsoCode a, CountryIsoCode b) => !a.Equals(b);
    }

    public class TelephoneCountryCode
    {
        public TelephoneCountryCode(int code) { Code = code; }
        public int Code { get; }
    }

    public class PrefixCodeByCountry
    {
        public PrefixCodeByCountry(string isoCode, int code)
        {
            CountryIsoCode = new CountryIsoCode(isoCode);
            TelephoneCountryCodes = new[] { new TelephoneCountryCode(code) };
        }

        public CountryIsoCode CountryIsoCode { get; }
        public string CountryIsoCodeAsString => CountryIsoCode.ToString();
        public IReadOnlyList<TelephoneCountryCode> TelephoneCountryCodes { get; }
    }

    public class TelephoneCodeData
    {
        private TelephoneCodeData(IReadOnlyList<PrefixCodeByCountry> prefixCodes) { PrefixCodes = prefixCodes; }

        /// <summary>
        /// Every region with a calling code, in ISO code order.
        /// </summary>
        public IReadOnlyList<PrefixCodeByCountry> PrefixCodes { get; }

        public static TelephoneCodeData CreateInstance()
        {
            PhoneNumberUtil util = PhoneNumberUtil.GetInstance();
            return new TelephoneCodeData(util.GetSupportedRegions()
                .OrderBy(r => r, StringComparer.Ordinal)
                .Select(r => new PrefixCodeByCountry(r, util.GetCountryCodeForRegion(r)))
                .ToList());
        }
    }

    public class Territory
    {
        public Territory(CountryIsoCode code, string name)
        {
            CountryIsoCode = code;
            Name = name;
        }

        public CountryIsoCode CountryIsoCode { get; }
        public string Name { get; }
    }

    public class Territories
    {
        private Territories(IReadOnlyList<Territory> elements) { Elements = elements; }

        public IReadOnlyList<Territory> Elements { get; }

        public static Territories CreateInstance(CultureInfo cultureInfo)
        {
            return new Territories(TelephoneCodeData.CreateInstance().PrefixCodes
                .Select(p => new Territory(p.CountryIsoCode, NameOf(p.CountryIsoCodeAsString)))
                .ToList());
        }

        private static string NameOf(string isoCode)
        {
            try
            {
                return new RegionInfo(isoCode).EnglishName;
            }
            catch (ArgumentException)
            {
                return isoCode;
            }
        }
    }
}
