/*
 * Adds a GetFirmwareVersion extension that turns a remote PD version's three firmware numbers into
 * a System.Version.
 */
namespace CLIQAPI.Types.RemotePD
{
    using System;

    public static class CLIQAPIRemotePDVersionExtension
    {
        /// <summary>
        /// Gets the firmware version.
        /// </summary>
        public static Version GetFirmwareVersion(this CLIQAPIRemotePDVersion version)
        {
            // Firmware1, Firmware2 and Firmware3 become major, minor and build, so 1, 4 and 12
            // give 1.4.12; a negative part throws ArgumentOutOfRangeException.
            return new Version(version.Firmware1, version.Firmware2, version.Firmware3);
        }
    }
}
