/*
 * Adds a GetFirmwareVersion extension that builds a System.Version from an element version's
 * firmware fields.
 */
namespace CLIQAPI.Types.Diagnostics
{
    using System;

    public static class CLIQAPIElementVersionExtension
    {
        /// <summary>
        /// Gets the firmware version.
        /// </summary>
        public static Version GetFirmwareVersion(this CLIQAPIElementVersion version)
        {
            // Major, minor and stamp become the Version's major, minor and build; for example 2, 5
            // and 300 give 2.5.300.
            return new Version(version.FwVersionMajor, version.FwVersionMinor, version.FwVersionStamp);
        }
    }
}
