/*
 * Answers questions about an IANA time zone from the NodaTime tz database: its UTC offset now,
 * whether the zone interval in effect now has a start and an end, and dates taken from the bounds
 * of that interval or of the one in effect a year ahead. Every public method first checks the name
 * with IsTimeZoneDefined and returns null, 0, false or DateTime.MinValue when it fails. That check
 * only rejects null or blank names, so a non-blank name missing from the database reaches the Tzdb
 * lookup, which throws.
 */
using System;

using NodaTime;
using NodaTime.TimeZones;

namespace OnlineSOUtils.IANATimeZones
{
    public static class IANATimeZoneUtils
    {
        #region GetTimeZoneInfo
        public static DateTimeZone GetTimeZoneInfo(string timeZoneName)
        { 
            if (IsTimeZoneDefined(timeZoneName) == false)
                return null;

            // The Tzdb indexer throws DateTimeZoneNotFoundException for an id it does not hold,
            // such as a misspelt name.
            return DateTimeZoneProviders.Tzdb[timeZoneName];
        }

        public static bool IsTimeZoneDefined(string timeZoneName)
        {
            // Only null, empty or whitespace-only names fail; any other text, known to the
            // database or not, counts as defined.
            if (timeZoneName == null || string.IsNullOrEmpty(timeZoneName.Trim()))
                return false;

            return true;
        }
        #endregion

        /// <summary>
        /// The offset is taken at the current instant. For
        /// example, a zone at +01:00 then gives 3600.
        /// </summary>
        public static double GetSecondsUTCOffset(string timeZoneName)
        {
            if (IsTimeZoneDefined(timeZoneName) == false)
                return 0.0d;

            DateTimeZone timeZoneInfo = GetTimeZoneInfo(timeZoneName);
            Offset utcOffset = timeZoneInfo.GetUtcOffset(SystemClock.Instance.GetCurrentInstant());
            TimeSpan utcOffsetTimeSpan = utcOffset.ToTimeSpan();
            return utcOffsetTimeSpan.TotalSeconds;
        }

        public static bool HasDSTStart(string timeZoneName)
        {
            if (IsTimeZoneDefined(timeZoneName) == false)
                return false;

            DateTimeZone timeZoneInfo = GetTimeZoneInfo(timeZoneName);
            ZonedDateTime currentZonedDateTime = SystemClock.Instance.GetCurrentInstant().InZone(timeZoneInfo);
            // The current instant is turned into zoned time and back into an instant naming the
            // same moment, so the interval found is the one in effect now.
            ZoneInterval zonedBasedCurrentZoneInterval = timeZoneInfo.GetZoneInterval(Instant.FromDateTimeOffset(currentZonedDateTime.ToOffsetDateTime().ToDateTimeOffset()));

            // False only for an interval with no start; Start itself throws for such an interval.
            return zonedBasedCurrentZoneInterval.HasStart;
        }

        public static bool HasDSTEnd(string timeZoneName)
        {
            if (IsTimeZoneDefined(timeZoneName) == false)
                return false;

            DateTimeZone timeZoneInfo = GetTimeZoneInfo(timeZoneName);
            ZonedDateTime currentZonedDateTime = SystemClock.Instance.GetCurrentInstant().InZone(timeZoneInfo);
            ZoneInterval zonedBasedCurrentZoneInterval = timeZoneInfo.GetZoneInterval(Instant.FromDateTimeOffset(currentZonedDateTime.ToOffsetDateTime().ToDateTimeOffset()));

            // False when the current interval runs on with no later transition in the database;
            // End would throw for such an interval.
            return zonedBasedCurrentZoneInterval.HasEnd;
        }

        /// <summary>
        /// Builds the result in three guarded steps whose exceptions are swallowed, so each failed
        /// step keeps the earlier value: take the interval start, replace it with the end when
        /// start precedes end, then, if the result's year is before the current year, take the end
        /// of the interval in effect a year from now. Times come from Instant.ToDateTimeOffset, so
        /// they are UTC clock times. For a zone with no transitions the interval is unbounded,
        /// every step throws, and DateTime.MinValue comes back.
        /// </summary>
        public static DateTime GetTimeZoneDSTEnd(string timeZoneName)
        {
            if (IsTimeZoneDefined(timeZoneName) == false)
                return DateTime.MinValue;

            DateTime dateTime = new DateTime();

            DateTimeZone timeZoneInfo = GetTimeZoneInfo(timeZoneName);
            ZonedDateTime currentZonedDateTime = SystemClock.Instance.GetCurrentInstant().InZone(timeZoneInfo);

            ZoneInterval zonedBasedCurrentZoneInterval = timeZoneInfo.GetZoneInterval(Instant.FromDateTimeOffset(currentZonedDateTime.ToOffsetDateTime().ToDateTimeOffset()));

            try
            {
                dateTime = zonedBasedCurrentZoneInterval.Start.ToDateTimeOffset().DateTime;
            }
            catch { }

            try
            {
                if(zonedBasedCurrentZoneInterval.Start.ToDateTimeOffset().DateTime < zonedBasedCurrentZoneInterval.End.ToDateTimeOffset().DateTime)
                    dateTime = zonedBasedCurrentZoneInterval.End.ToDateTimeOffset().DateTime;
            }
            catch { }

            try
            {
                // Reached with an earlier year when End threw and the start, or the default value,
                // was left in place; looking a year ahead seeks a bounded interval.
                if (dateTime.Year < currentZonedDateTime.ToDateTimeOffset().DateTime.Year)
                {
                    zonedBasedCurrentZoneInterval = timeZoneInfo.GetZoneInterval(Instant.FromDateTimeOffset(currentZonedDateTime.ToOffsetDateTime().ToDateTimeOffset().AddYears(1)));
                    dateTime = zonedBasedCurrentZoneInterval.End.ToDateTimeOffset().DateTime;
                }
            }
            catch { }

            return dateTime;
        }

        /// <summary>
        /// Mirrors GetTimeZoneDSTEnd with start and end swapped: end first, then start when start
        /// precedes end, then the start of the interval in effect a year ahead when the result's
        /// year is before the current one.
        /// </summary>
        public static DateTime GetTimeZoneDSTStart(string timeZoneName)
        {
            if (IsTimeZoneDefined(timeZoneName) == false)
                return DateTime.MinValue;

            DateTime dateTime = new DateTime();

            DateTimeZone timeZoneInfo = GetTimeZoneInfo(timeZoneName);
            ZonedDateTime currentZonedDateTime = SystemClock.Instance.GetCurrentInstant().InZone(timeZoneInfo);

            ZoneInterval zonedBasedCurrentZoneInterval = timeZoneInfo.GetZoneInterval(Instant.FromDateTimeOffset(currentZonedDateTime.ToOffsetDateTime().ToDateTimeOffset()));

            try
            {
                dateTime = zonedBasedCurrentZoneInterval.End.ToDateTimeOffset().DateTime;
            }
            catch { }

            try
            {
                if (zonedBasedCurrentZoneInterval.Start.ToDateTimeOffset().DateTime < zonedBasedCurrentZoneInterval.End.ToDateTimeOffset().DateTime)
                    dateTime = zonedBasedCurrentZoneInterval.Start.ToDateTimeOffset().DateTime;
            }
            catch { }

            try
            {
                // Because a bounded current interval started in the past, this also fires whenever
                // that start lies in an earlier year, for example an interval that began last
                // autumn; the start of the interval a year ahead is returned instead.
                if (dateTime.Year < currentZonedDateTime.ToDateTimeOffset().DateTime.Year)
                {
                    zonedBasedCurrentZoneInterval = timeZoneInfo.GetZoneInterval(Instant.FromDateTimeOffset(currentZonedDateTime.ToOffsetDateTime().ToDateTimeOffset().AddYears(1)));
                    dateTime = zonedBasedCurrentZoneInterval.Start.ToDateTimeOffset().DateTime;
                }
            }
            catch { }

            return dateTime;
        }
    }
}
