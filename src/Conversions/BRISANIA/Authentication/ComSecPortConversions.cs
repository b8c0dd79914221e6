/*
 * Turns two kinds of port enum into display text. The ComSecPDPort version reads the statically
 * imported string groups directly. The CLIQAPIPDPort version first loads the string groups for a
 * language profile, which defaults to NorwayEnglish, and then reads the same four port entries
 * from them. Both return the shared unknown text for any value they do not list.
 */
using CLIQAPI.Types.Communication;
using Strings;
using System.Diagnostics.CodeAnalysis;
using Types.ComSec.General;
using static Strings.StringHelper.StringGroups;

namespace Conversions.BRISANIA.Authentication
{
    [ExcludeFromCodeCoverage]
    public static class ComSecPortConversions
    {
        /// <summary>
        /// No language profile is chosen here; the text comes from the static StringGroups members
        /// brought in by the using static directive.
        /// </summary>
        public static string ComSecPDPortToString(ComSecPDPort ComSecPDPort)
        {
            switch (ComSecPDPort)
            {
                case ComSecPDPort.CylinderPort:
                    return StringGroup_ElectronicInformation.PortCylinder;
                case ComSecPDPort.KeyPort:
                    return StringGroup_ElectronicInformation.PortKey;
                case ComSecPDPort.SystemKeyPort:
                    return StringGroup_ElectronicInformation.PortSystemKey;
                case ComSecPDPort.RemotePDPort:
                    return StringGroup_ElectronicInformation.RemotePDPort;
                // Any value outside the four listed ports, including a number cast to the enum,
                // returns the unknown text instead of throwing.
                default:
                    return StringGroup_FCodes.Unknown;
            }
        }

        public static string CLIQAPIPDPortToString(CLIQAPIPDPort cLIQAPIPDPort, CliqUserLanguageProfile lang = CliqUserLanguageProfile.NorwayEnglish)
        {
            // The groups are loaded once, before the switch, so every case reads from the same
            // language set.
            StringGroups groups = StringHelper.GetStringGroups(lang);
            switch (cLIQAPIPDPort)
            {
                case CLIQAPIPDPort.CylinderPort:
                    return groups.StringGroup_ElectronicInformation.PortCylinder;
                case CLIQAPIPDPort.KeyPort:
                    return groups.StringGroup_ElectronicInformation.PortKey;
                case CLIQAPIPDPort.SystemKeyPort:
                    return groups.StringGroup_ElectronicInformation.PortSystemKey;
                case CLIQAPIPDPort.RemotePDPort:
                    return groups.StringGroup_ElectronicInformation.RemotePDPort;
                default:
                    return groups.StringGroup_FCodes.Unknown;
            }
        }
    }
}
