/*
 * Answers questions about IANA time zones through NodaTime's TZDB provider. Each method looks the
 * id up with the Tzdb indexer, which throws for an unknown id. Most then place the system clock's
 * current instant in that zone to produce wall time, offset text, or the bounds of the zone
 * interval (a span of constant offset) that contains now. Most methods return DateTime.Now or
 * false for a null or empty id before any lookup.
 */
using System;
using System.Globalization;
using System.Security.Cryptography;
using NodaTime;
using NodaTime.TimeZones;
using Interfaces.Misc.TimeZones;

namespace DesktopLibrary.TimeZones
{
    public class IANATimeZone : IIANATimeZone
    {
        public object GetZoneFromString(string name)
        {
            // Returns the NodaTime DateTimeZone itself, typed as object.
            return DateTimeZoneProviders.Tzdb[name];
        }

        public string GetCompleteGMTFromString(string name)
        {
            var tzNda = DateTimeZoneProviders.Tzdb[name];
            ZonedDateTime now = SystemClock.Instance.GetCurrentInstant().InZone(tzNda);
            // Joins the local date and time to the minute, the zone's text form and the current
            // UTC offset, so the offset shown reflects DST at this moment.
            return now.ToString("yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture) + " " + now.Zone.ToString() + " (UTC " + now.Offset.ToString() + ")";
        }
        
        public string GetGMTFromString(string name)
        {
            var tzNda = DateTimeZoneProviders.Tzdb[name];
            ZonedDateTime now = SystemClock.Instance.GetCurrentInstant().InZone(tzNda);
            return "(UTC " + now.Offset.ToString() + ")";
        }

        public DateTime GetDateTimeFromZones(string systemTimeZone, string homeTimeZone)
        {
            if (string.IsNullOrEmpty(systemTimeZone))
            {
                return DateTime.Now;
            }
            var tzNda = DateTimeZoneProviders.Tzdb[systemTimeZone];
            ZonedDateTime now = SystemClock.Instance.GetCurrentInstant().InZone(tzNda);
            var tzNdaHome = DateTimeZoneProviders.Tzdb[homeTimeZone];
            ZonedDateTime nowHome = SystemClock.Instance.GetCurrentInstant().InZone(tzNdaHome);
            // The offset is dropped, leaving the wall-clock time in systemTimeZone with
            // DateTimeKind.Unspecified.
            return now.ToDateTimeOffset().DateTime;
        }

        public DateTime GetDateTimeFromZone(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return DateTime.Now;
            }
            var tzNda = DateTimeZoneProviders.Tzdb[name];
            ZonedDateTime now = SystemClock.Instance.GetCurrentInstant().InZone(tzNda);
            return now.ToDateTimeOffset().DateTime;
        }

        public DateTime GetDSTStartFromZone(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return DateTime.Now;
            }
            DateTime startOfDST = new DateTime();
            var tzNda = DateTimeZoneProviders.Tzdb[name];
            ZonedDateTime now = SystemClock.Instance.GetCurrentInstant().InZone(tzNda);
            // Converts now back to the same instant to find the zone interval that contains it.
            ZoneInterval interval = tzNda.GetZoneInterval(Instant.FromDateTimeOffset(now.ToOffsetDateTime().ToDateTimeOffset()));

            try
            {
                // Bounds are instants, which convert with a zero offset, so every date here is in
                // UTC; Start throws when the interval has no start.
                startOfDST = interval.Start.ToDateTimeOffset().DateTime;
            }
            catch //there's no start
            {
            }
            try
            {
                // This keeps the interval's end when it lies after its start, which is the next
                // offset change; for example, in July inside a March-to-October interval, the
                // October change is returned.
                if (interval.Start.ToDateTimeOffset().DateTime < interval.End.ToDateTimeOffset().DateTime)
                    startOfDST = interval.End.ToDateTimeOffset().DateTime;
            }
            catch //there's no end
            {
            }
            try
            {
                // If no bound could be read, startOfDST stays at year 1 and the interval a year
                // ahead is tried; for a fixed-offset zone that End throws too, so
                // DateTime.MinValue is returned.
                if (startOfDST.Year < now.ToDateTimeOffset().DateTime.Year)
                {
                    interval = tzNda.GetZoneInterval(Instant.FromDateTimeOffset(now.ToOffsetDateTime().ToDateTimeOffset().AddYears(1)));
                    startOfDST = interval.End.ToDateTimeOffset().DateTime;
                }
            }
            catch {}

            return startOfDST;
        }

        public DateTime GetDSTEndFromZone(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return DateTime.Now;
            }
            DateTime endOfDST = new DateTime();
            var tzNda = DateTimeZoneProviders.Tzdb[name];
            ZonedDateTime now = SystemClock.Instance.GetCurrentInstant().InZone(tzNda);
            ZoneInterval interval = tzNda.GetZoneInterval(Instant.FromDateTimeOffset(now.ToOffsetDateTime().ToDateTimeOffset()));

            try
            {
                endOfDST = interval.End.ToDateTimeOffset().DateTime;
            }
            catch //there's no end
            {
            }

            try
            {
                // Mirrors GetDSTStartFromZone but settles on the interval's start, which is the
                // most recent offset change.
                if (interval.Start.ToDateTimeOffset().DateTime < interval.End.ToDateTimeOffset().DateTime)
                    endOfDST = interval.Start.ToDateTimeOffset().DateTime;
            }
            catch //there's no end
            {
            }

            try
            {
                // A start in an earlier year is replaced: in February, with the current interval
                // begun last October, the interval containing next February is used, whose start
                // is this year's October change.
                if (endOfDST.Year < now.ToDateTimeOffset().DateTime.Year)
                {
                    interval = tzNda.GetZoneInterval(Instant.FromDateTimeOffset(now.ToOffsetDateTime().ToDateTimeOffset().AddYears(1)));
                    endOfDST = interval.Start.ToDateTimeOffset().DateTime;
                }
            }
            catch {}

            return endOfDST;
        }

        public bool ZoneHasStartDST(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return false;
            }
            var tzNda = DateTimeZoneProviders.Tzdb[name];
            ZonedDateTime now = SystemClock.Instance.GetCurrentInstant().InZone(tzNda);
            // False for a zone whose current interval is unbounded, such as a fixed-offset zone.
            return tzNda.GetZoneInterval(Instant.FromDateTimeOffset(now.ToOffsetDateTime().ToDateTimeOffset())).HasStart;
        }

        public bool ZoneHasEndDST(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return false;
            }
            var tzNda = DateTimeZoneProviders.Tzdb[name];
            ZonedDateTime now = SystemClock.Instance.GetCurrentInstant().InZone(tzNda);
            // True when an offset change lies ahead of now in this zone.
            return tzNda.GetZoneInterval(Instant.FromDateTimeOffset(now.ToOffsetDateTime().ToDateTimeOffset())).HasEnd;
        }
    }
}
