using System;
using Types.Entities.Systems;
using static Strings.StringHelper.StringGroups;

namespace Conversions.System
{
    /// <summary>
    /// Provides static methods to convert from SystemType to string.
    /// </summary>
    public static class SystemTypeToStringConversions
    {
        /// <summary>
        /// Systems the type to string.
        /// </summary>
        /// <param name="systemType">Type of the system.</param>
        /// <returns>The corresponding translated string.</returns>
        public static string SystemTypeToString(SystemType systemType)
        {
            // Unmapped system types return null, not an Unknown text, so callers must check for
            // null before they display or concatenate the result.
            switch (systemType)
            {
                case SystemType.CLIQ: return StringGroup_SystemList.SystemTypeCLIQ;
                case SystemType.Mechanical: return StringGroup_SystemList.SystemTypeMechanical;
                case SystemType.StandAloneMgr: return StringGroup_SystemList.SystemTypeSMB;
                case SystemType.LocalManager: return StringGroup_SystemList.SystemTypeLocalManager;
                // Default: handle unknown type
                default: return null;
            }
        }
    }
}
