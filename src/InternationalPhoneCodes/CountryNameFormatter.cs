/*
 * Looks up a country's display name for a given culture. Each culture's Territories set is built
 * once, then kept in a static cache that every formatter instance shares.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Interfaces.Services;
using PhoneCodes;

namespace InternationalPhoneCodes
{
    public class CountryNameFormatter : ICountryNameFormatter
    {
        public string Format(CountryIsoCode code, CultureInfo cultureInfo)
        {
            // First throws when the culture's territories have no entry for the code. It never
            // returns null.
            return GetTerritories(cultureInfo).
                Elements.
                First(t => t.CountryIsoCode == code).Name;
        }

        private static Territories GetTerritories(CultureInfo cultureInfo)
        {
            if (Territories.TryGetValue(cultureInfo, out var territoreis)) return territoreis;
            // On a cache miss the new instance is stored and then returned, so later calls with
            // that culture reuse it.
            return Territories[cultureInfo] = PhoneCodes.Territories.CreateInstance(cultureInfo);
        }

        private static readonly Dictionary<CultureInfo, Territories> Territories = new Dictionary<CultureInfo, Territories>();

    }
}
