/*
 * Daylight-saving support flag and start and end instants for a given year.
 */
using System;

namespace Interfaces.Misc.TimeZones
{
    public interface ITimeZoneInformation
    {

        bool SupportDaylightSavingTime { get; }

        DateTime StartDST(int year);

        DateTime EndDST(int year);


    }
}
