/*
 * Time-zone queries keyed by zone name strings: GMT text, current time, daylight-saving start and
 * end, and whether each exists.
 */
using System;

namespace Interfaces.Misc.TimeZones
{
    public interface IIANATimeZone
    {
        object GetZoneFromString(string name);

        string GetCompleteGMTFromString(string name);

        string GetGMTFromString(string name);

        /// <summary>
        /// Takes two zone names, system and home.
        /// </summary>
        DateTime GetDateTimeFromZones(string systemTimeZone, string homeTimeZone);

        DateTime GetDSTStartFromZone(string name);

        DateTime GetDSTEndFromZone(string name);

        DateTime GetDateTimeFromZone(string name);

        bool ZoneHasStartDST(string name);

        bool ZoneHasEndDST(string name);
    }
}
