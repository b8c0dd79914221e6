/*
 * Maps between PD list item types, remote and local PD types, display strings and a CLIQ
 * programming mode. The remote mappings are inverses of each other: Wall pairs with RemoteWallPD
 * and Mobile with RemoteMobilePD, while LocalPD pairs only with itself. A value without a case
 * falls to the default, giving the target enum's Unknown or the general Unknown string, so a
 * remote item asked for its local type yields LocalPDType.Unknown.
 */
using System;
using Types.PDList;
using static Strings.StringHelper.StringGroups;
using Types.Entities.CLIQ;

namespace Conversions.PDList
{
    /// <summary>
    /// Provides static methods to convert PDListItemType and LocalPDType to strings.
    /// </summary>
    public static class PDListConversions
    {
        /// <summary>
        /// PDs the list item type to string.
        /// </summary>
        /// <param name="itemType">Type of the item.</param>
        /// <returns>System.String.</returns>
        public static string PDListItemTypeToString(PDListItemType itemType)
        {
            switch (itemType)
            {
                case PDListItemType.LocalPD: return StringGroup_PDList.LocalPD;
                case PDListItemType.RemoteMobilePD: return StringGroup_PDList.MobilePD;
                case PDListItemType.RemoteWallPD: return StringGroup_PDList.WallPD;
                // Default: 
                default: return StringGroup_General.Unknown;
            }
        }
        /// <summary>
        /// Inverse of PDListItemTypeToRemotePDType, so a Wall or Mobile type makes the round trip
        /// unchanged.
        /// </summary>
        public static PDListItemType RemotePDTypeToPDListItemType(RemotePDType remotePDType)
        {
            switch (remotePDType)
            {
                case RemotePDType.Wall: return PDListItemType.RemoteWallPD;
                case RemotePDType.Mobile: return PDListItemType.RemoteMobilePD;
                // Default: 
                default: return PDListItemType.Unknown;
            }
        }
        public static PDListItemType LocalPDTypeToPDListItemType(LocalPDType remotePDType)
        {
            switch (remotePDType)
            {
                case LocalPDType.LocalPD: return PDListItemType.LocalPD;
                // Default: 
                default: return PDListItemType.Unknown;
            }
        }

        /// <summary>
        /// True selects the setup mode; false selects LocalPDSROn.
        /// </summary>
        public static CLIQProgrammingMode SetupLocalPDToCLIQProgrammingMode(bool setup)
        {
            if (setup)
            {
                return CLIQProgrammingMode.LocalPDSetup;
            }
            else
            {
                return CLIQProgrammingMode.LocalPDSROn;
            }
        }

        /// <summary>
        /// To the type of the ReceiverDevice.
        /// </summary>
        /// <param name="itemType">Type of the item.</param>
        /// <returns>RemotePDType.</returns>
        public static RemotePDType PDListItemTypeToRemotePDType(PDListItemType itemType)
        {
            // LocalPD and Unknown items reach the default and give RemotePDType.Unknown.
            switch (itemType)
            {
                case PDListItemType.RemoteWallPD: return RemotePDType.Wall;
                case PDListItemType.RemoteMobilePD: return RemotePDType.Mobile;
                // Default: 
                default: return RemotePDType.Unknown;
            }
        }

        /// <summary>
        /// Only LocalPD has a local counterpart; both remote item types give LocalPDType.Unknown.
        /// </summary>
        public static LocalPDType PDListItemTypeToLocalPDType(PDListItemType itemType)
        {
            switch (itemType)
            {
                case PDListItemType.LocalPD: return LocalPDType.LocalPD;
                // Default: 
                default: return LocalPDType.Unknown;
            }
        }
    }
}
