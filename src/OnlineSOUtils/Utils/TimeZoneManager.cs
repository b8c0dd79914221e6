/*
 * Builds a set of every known time zone in the formatter's output format once, so CheckTimeZone is
 * an exact, case-sensitive lookup in that format.
 */
using System.Linq;
using Interfaces.Services;
using TimeZones;

namespace OnlineSOUtils.Utils
{
    public class TimeZoneManager
    {
        private readonly System.Collections.Generic.HashSet<string> _timeZones;

        public TimeZoneManager(IIanaTimeZoneFormatter formatter)
        {
            _timeZones = new System.Collections.Generic.HashSet<string>(TimeZonesExtension.TimeZones.Select(formatter.Format));
        }

        public bool CheckTimeZone(string timeZone)
        {
            return _timeZones.Contains(timeZone);
        }
    }
}
