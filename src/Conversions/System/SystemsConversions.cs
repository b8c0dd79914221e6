using System;
using Types.General;

namespace Conversions.System
{
    /// <summary>
    /// Class SystemsConversions.
    /// </summary>
    public static class SystemsConversions
    {
        /// <summary>
        /// Installations the type to historical program type.
        /// </summary>
        /// <param name="installationType">Type of the installation.</param>
        /// <returns>HistoricalProgramType.</returns>
        public static HistoricalProgramType InstallationTypeToHistoricalProgramType(InstallationType installationType)
        {
            // Only the two CLIQ installation types have a historical program type; all others map
            // to Unknown.
            switch (installationType)
            {
                case InstallationType.CLIQSD: return HistoricalProgramType.ActivitySD;
                case InstallationType.CLIQServerAppCS: return HistoricalProgramType.ActivityCS;
                default: return HistoricalProgramType.Unknown;
            }
        }
    }
}
