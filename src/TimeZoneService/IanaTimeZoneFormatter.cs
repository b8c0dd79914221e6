using System;
using System.Collections.Generic;
using System.Linq;
using Interfaces.Services;
using NodaTime;
using TimeZones;

namespace TimeZoneService
{
    /// <summary>
    /// Turns a TimeZoneName into the name the server takes and back. The IANA name comes from the
    /// NodaTime time-zone database (so "America_Port_au_Prince" is "America/Port-au-Prince"); an
    /// "Etc" name then has its sign toggled and a trailing "Z" (Etc/GMT+5 is "Etc/GMT-5Z").
    /// </summary>
    public class IanaTimeZoneFormatter : IIanaTimeZoneFormatter
    {
        private static readonly Lazy<Dictionary<string, string>> IanaNames = new Lazy<Dictionary<string, string>>(() =>
            DateTimeZoneProviders.Tzdb.Ids.GroupBy(EnumName).ToDictionary(g => g.Key, g => g.First()));

        public string Format(TimeZoneName timeZone)
        {
            var name = timeZone.ToString();
            // A zone the database lacks takes its area from the first "_".
            if (!IanaNames.Value.TryGetValue(name, out var iana))
            {
                var i = name.IndexOf('_');
                iana = (name.Substring(0, i) + "/" + name.Substring(i + 1)).Replace("Plus", "+").Replace("Minus", "-");
            }
            return IsEtc(iana) ? ToggleSign(iana) + "Z" : iana;
        }

        public TimeZoneName Format(string timeZone)
        {
            if (IsEtc(timeZone))
            {
                timeZone = ToggleSign(timeZone.EndsWith("Z") ? timeZone.Substring(0, timeZone.Length - 1) : timeZone);
            }
            return (TimeZoneName)Enum.Parse(typeof(TimeZoneName), EnumName(timeZone));
        }

        private static bool IsEtc(string name) => name.StartsWith("Etc");

        private static string ToggleSign(string name) =>
            name.Replace('+', '\u0001').Replace('-', '+').Replace('\u0001', '-');

        private static string EnumName(string iana) =>
            iana.Replace("+", "Plus").Replace("-", IsEtc(iana) ? "Minus" : "_").Replace("/", "_");
    }
}
