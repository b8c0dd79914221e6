/*
 * Maps an English unit name to display text from the static string groups and returns an empty
 * string for any other name.
 */
using Strings;
using System;
using System.Diagnostics.CodeAnalysis;
using Types.General;
using static Strings.StringHelper.StringGroups;

namespace Conversions.BRISANIA.General
{
    [ExcludeFromCodeCoverage]
    public static class CLIQCustomUnitConversions
    {
        public static string CLIQCustomUnitToString(string unit)
        {
            // Matching is exact and case-sensitive, so "volts" or " Volts" falls to the default. A
            // null unit also reaches the default, and the switch does not throw.
            switch (unit)
            {
                case "Volts":
                    return StringGroup_CustomUnits.Volts;
                case "Seconds":
                    return StringGroup_CustomUnits.Seconds;
                case "Minutes":
                    return StringGroup_CustomUnits.Minutes;
                case "Records":
                    return StringGroup_CustomUnits.Records;
                case "Tasks":
                    return StringGroup_CustomUnits.Tasks;
                // Bytes and Version are read from the ASIC2 product card group, not from the
                // custom units group.
                case "Bytes":
                    return StringGroup_ASIC2ElectronicProductCard.Bytes;
                case "Version":
                    return StringGroup_ASIC2ElectronicProductCard.Version;
                // An unknown unit produces an empty string, so nothing is shown instead of an
                // error text.
                default:
                    return "";
            }
        }
    }
}
