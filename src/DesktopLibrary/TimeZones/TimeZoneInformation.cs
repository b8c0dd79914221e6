/*
 * Reports DST facts for the machine's local zone, captured once in the constructor:
 * TimeZoneInfo.Local answers whether DST is supported, and the older System.TimeZone supplies a
 * given year's daylight start and end.
 */
using System;
using Interfaces.Misc.TimeZones;

namespace DesktopLibrary.TimeZones
{
    public class TimeZoneInformation : ITimeZoneInformation
    {
        TimeZoneInfo _TimeZoneInfo;
        global::System.TimeZone _TimeZone;

        public TimeZoneInformation()
        {
            _TimeZoneInfo = TimeZoneInfo.Local;
            _TimeZone = global::System.TimeZone.CurrentTimeZone;
        }

        public bool SupportDaylightSavingTime
        {
            get
            {
                return _TimeZoneInfo.SupportsDaylightSavingTime;
            }
        }

        public DateTime StartDST(int year)
        {
            // Zones without DST return DateTime.MinValue instead of consulting GetDaylightChanges.
            if (!SupportDaylightSavingTime)
                return DateTime.MinValue;

            return _TimeZone.GetDaylightChanges(year).Start;
        }

        public DateTime EndDST(int year)
        {
            if (!SupportDaylightSavingTime)
                return DateTime.MinValue;

            return _TimeZone.GetDaylightChanges(year).End;
        }
     }
}
