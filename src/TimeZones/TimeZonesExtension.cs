/*
 * Lists every TimeZoneName enum value, reading them again each time the property is accessed.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TimeZones
{
    public static class TimeZonesExtension
    {
        public static IEnumerable<TimeZoneName> TimeZones => Enum.GetValues(typeof(TimeZoneName)).Cast<TimeZoneName>();
    }
}
