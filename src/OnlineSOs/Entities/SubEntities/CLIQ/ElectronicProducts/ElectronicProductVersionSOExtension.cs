/*
 * Turns the three-part version into a System.Version, using the stamp as the build number.
 */
using System;

namespace OnlineSOs.Entities.SubEntities.CLIQ.ElectronicProducts
{
    public static class ElectronicProductVersionSOExtension
    {
        public static Version GetFirmwareVersion(this ElectronicProductVersionSO version)
        {
            // System.Version throws ArgumentOutOfRangeException when any part is negative.
            return new Version(version.Major, version.Minor, version.Stamp);
        }
    }
}
