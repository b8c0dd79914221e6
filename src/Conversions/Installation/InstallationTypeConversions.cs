/*
 * Maps an installation type to its localized display name from the string resources.
 */
using Strings;
using Types.General;

namespace Conversions.Installation
{
    /// <summary>
    /// Installation type conversions
    /// </summary>
    public static class InstallationTypeConversions
    {
        /// <summary>
        /// Method to convert an installation type to a string
        /// </summary>
        /// <param name="installationType">Installation type</param>
        public static string InstallationTypeToString(InstallationType installationType)
        {
            switch (installationType)
            {
                case InstallationType.AdministrationTool:
                    return StringHelper.StringGroups.StringGroup_InstallationType.AdministrationTool;

                case InstallationType.DPlusMini:
                    return StringHelper.StringGroups.StringGroup_InstallationType.DPlusMini;

                case InstallationType.Factory:
                    return StringHelper.StringGroups.StringGroup_InstallationType.Factory;

                // Unlike the other converters in these files, an unlisted type gives null rather
                // than an Unknown text. Callers must therefore handle a null result before using
                // the string.
                default:
                    return null;
            }
        }
    }
}
