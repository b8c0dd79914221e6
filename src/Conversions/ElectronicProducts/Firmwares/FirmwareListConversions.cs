/*
 * Maps between the firmware list's item types, the firmware types and display strings from the
 * string resources. Each firmware type has two list item types, a main node and a sub node.
 * FirmwareListItemTypeToFirmwareType folds both onto one firmware type, and the two reverse
 * methods choose which of the two to return. The ASIC2ElProduct and RemoteElProduct items have a
 * display string but no firmware type. Every method is stateless, and every method except
 * FirmwareFeaturesToString falls back to an Unknown value for unlisted input rather than throwing.
 */
using Types.ElectronicProducts.Firmwares;
using Strings;
using Interfaces.Entities.ElectronicProducts.FirmwareFeatures;

namespace Conversions.ElectronicProducts.Firmwares
{
    /// <summary>
    /// Firmware list conversions
    /// </summary>
    public static class FirmwareListConversions
    {
        #region Public methods

        /// <summary>
        /// Method to convert a firmware list item type to a string
        /// </summary>
        /// <param name="itemType">Firmware list item type</param>
        public static string FirmwareListItemTypeToString(FirmwareListItemType itemType)
        {
            // Main node items get the Node-prefixed strings. Sub nodes get the same strings that
            // FirmwareTypeToString returns for their firmware type, so a sub node and its firmware
            // type read alike. Unknown and any unlisted value fall to the general Unknown string.
            switch (itemType)
            {
                // The two product-level items have no firmware type of their own, since
                // FirmwareListItemTypeToFirmwareType returns Unknown for them, so this is the only
                // mapping that knows them.
                case FirmwareListItemType.ASIC2ElProduct:
                    return StringHelper.StringGroups.StringGroup_FirmwaresList.NodeASIC2;
                case FirmwareListItemType.RemoteElProduct:
                    return StringHelper.StringGroups.StringGroup_FirmwaresList.NodeRemote;
                case FirmwareListItemType.ASIC2SystemKeyFirmware:
                    return StringHelper.StringGroups.StringGroup_FirmwaresList.NodeASIC2SystemKey;
                case FirmwareListItemType.ASIC2KeyFirmware:
                    return StringHelper.StringGroups.StringGroup_FirmwaresList.NodeASIC2Key;
                case FirmwareListItemType.ASIC2Cylinder:
                    return StringHelper.StringGroups.StringGroup_FirmwaresList.NodeASIC2Cylinder;
                case FirmwareListItemType.WallMountedRemoteFirmware:
                    return StringHelper.StringGroups.StringGroup_FirmwaresList.NodeWallPD;
                case FirmwareListItemType.MobileRemoteFirmware:
                    return StringHelper.StringGroups.StringGroup_FirmwaresList.NodeMobilePD;
                case FirmwareListItemType.ASIC2SystemKeyFirmwareSubNode:
                    return StringHelper.StringGroups.StringGroup_FirmwaresList.ASIC2SystemKey;
                case FirmwareListItemType.ASIC2KeyFirmwareSubNode:
                    return StringHelper.StringGroups.StringGroup_FirmwaresList.ASIC2Key;
                case FirmwareListItemType.ASIC2CylinderSubNode:
                    return StringHelper.StringGroups.StringGroup_FirmwaresList.ASIC2Cylinder;
                case FirmwareListItemType.WallMountedRemoteFirmwareSubNode:
                    return StringHelper.StringGroups.StringGroup_FirmwaresList.WallPD;
                case FirmwareListItemType.MobileRemoteFirmwareSubNode:
                    return StringHelper.StringGroups.StringGroup_FirmwaresList.MobilePD;
                default:
                    return StringHelper.StringGroups.StringGroup_General.Unknown;
            }
        }

        /// <summary>
        /// Method to convert a firmware list item type to a firmware type
        /// </summary>
        /// <param name="itemType">Firmware list item type</param>
        public static FirmwareType FirmwareListItemTypeToFirmwareType(FirmwareListItemType itemType)
        {
            // A node and its sub node share one firmware type, so this mapping loses which of the
            // two was given. For example, ASIC2KeyFirmware and ASIC2KeyFirmwareSubNode both give
            // AsicType2KeyFirmware.
            switch (itemType)
            {
                case FirmwareListItemType.ASIC2SystemKeyFirmware:
                case FirmwareListItemType.ASIC2SystemKeyFirmwareSubNode:
                    return FirmwareType.AsicType2SystemKeyFirmware;
                case FirmwareListItemType.ASIC2KeyFirmware:
                case FirmwareListItemType.ASIC2KeyFirmwareSubNode:
                    return FirmwareType.AsicType2KeyFirmware;
                case FirmwareListItemType.ASIC2Cylinder:
                case FirmwareListItemType.ASIC2CylinderSubNode:
                    return FirmwareType.AsicType2Cylinder;
                case FirmwareListItemType.WallMountedRemoteFirmware:
                case FirmwareListItemType.WallMountedRemoteFirmwareSubNode:
                    return FirmwareType.WallMountedPD;
                case FirmwareListItemType.MobileRemoteFirmware:                    
                case FirmwareListItemType.MobileRemoteFirmwareSubNode:
                    return FirmwareType.MobilePD;
            }
            // Reached for ASIC2ElProduct, RemoteElProduct, Unknown and any value not listed above.
            return FirmwareType.Unknown;
        }

        /// <summary>
        /// Method to convert a firmware type to a firmware list item type
        /// </summary>
        /// <param name="firmwareType">Firmware type</param>
        public static FirmwareListItemType FirmwareTypeToFirmwareListItemType(FirmwareType firmwareType)
        {
            // Returns only the sub node, so a round trip from a main node does not come back to
            // it. ASIC2Cylinder gives AsicType2Cylinder, which gives ASIC2CylinderSubNode.
            // FirmwareTypeToNodeFirmwareListItemType gives the node instead.
            switch (firmwareType)
            {
                case FirmwareType.AsicType2SystemKeyFirmware:
                    return FirmwareListItemType.ASIC2SystemKeyFirmwareSubNode;
                case FirmwareType.AsicType2KeyFirmware:
                    return FirmwareListItemType.ASIC2KeyFirmwareSubNode;
                case FirmwareType.AsicType2Cylinder:
                    return FirmwareListItemType.ASIC2CylinderSubNode;
                case FirmwareType.WallMountedPD:
                    return FirmwareListItemType.WallMountedRemoteFirmwareSubNode;
                case FirmwareType.MobilePD:
                    return FirmwareListItemType.MobileRemoteFirmwareSubNode;
            }
            // FirmwareType.Unknown and any other unlisted firmware type end here.
            return FirmwareListItemType.Unknown;
        }

        /// <summary>
        /// Method to convert a firmware type to a node firmware list item type
        /// </summary>
        /// <param name="firmwareType">Firmware type</param>
        public static FirmwareListItemType FirmwareTypeToNodeFirmwareListItemType(FirmwareType firmwareType)
        {
            // Returns the main node values, whereas FirmwareTypeToFirmwareListItemType returns
            // the sub node values.
            switch (firmwareType)
            {
                // For the five firmware types this undoes FirmwareListItemTypeToFirmwareType on
                // main nodes, so a node survives a round trip. For example, MobileRemoteFirmware
                // gives MobilePD, which gives MobileRemoteFirmware again.
                case FirmwareType.AsicType2SystemKeyFirmware:
                    return FirmwareListItemType.ASIC2SystemKeyFirmware;
                case FirmwareType.AsicType2KeyFirmware:
                    return FirmwareListItemType.ASIC2KeyFirmware;
                case FirmwareType.AsicType2Cylinder:
                    return FirmwareListItemType.ASIC2Cylinder;
                case FirmwareType.MobilePD:
                    return FirmwareListItemType.MobileRemoteFirmware;
                case FirmwareType.WallMountedPD:
                    return FirmwareListItemType.WallMountedRemoteFirmware;
            }
            return FirmwareListItemType.Unknown;
        }

        /// <summary>
        /// Method to convert features to a string
        /// </summary>
        /// <param name="firmwareFeatures">Firmware features</param>
        public static string FirmwareFeaturesToString(IFirmwareFeatures firmwareFeatures)
        {
            // A null features object yields an empty string rather than an exception.
            if (firmwareFeatures == null)
            {
                return "";
            }
            // Builds label, space, value for the three features in a fixed order. No separator is
            // added between one value and the next label. The options value goes through
            // RemotePDOptions, so it appears as localized text, not as the enum member name.
            return StringHelper.StringGroups.StringGroup_FirmwaresList.SupportRemotePDAlternativeFCodes + " " + firmwareFeatures.SupportRemotePDAlternativeFCodes.ToString() +
                   StringHelper.StringGroups.StringGroup_FirmwaresList.SupportCLIQGO + " " + firmwareFeatures.SupportCLIQGO.ToString() +
                   StringHelper.StringGroups.StringGroup_FirmwaresList.RemotePDOptions + " " + RemotePDOptions(firmwareFeatures.RemotePDOptions);
        }

        /// <summary>
        /// Method to convert remote PD options a string
        /// </summary>
        /// <param name="remotePDOptions">Remote PD options</param>
        public static string RemotePDOptions(RemotePDOptionsType remotePDOptions)
        {
            // Only the two listed options have their own text. Any other value of the enum gives
            // the general Unknown string.
            switch (remotePDOptions)
            {
                case RemotePDOptionsType.NormalFirmware:
                    return StringHelper.StringGroups.StringGroup_FirmwaresList.NormalFW;
                case RemotePDOptionsType.KeyUpdater:
                    return StringHelper.StringGroups.StringGroup_FirmwaresList.KeyUpdaterFirmware;
            }
            return StringHelper.StringGroups.StringGroup_General.Unknown;
        }

        /// <summary>
        /// Method to convert firmware type to string
        /// </summary>
        /// <param name="firmwareType">Firmware type</param>
        public static string FirmwareTypeToString(FirmwareType firmwareType)
        {
            // Uses the same strings as the sub node cases of FirmwareListItemTypeToString, so both
            // views label a firmware type identically.
            switch (firmwareType)
            {
                case FirmwareType.AsicType2SystemKeyFirmware:
                    return StringHelper.StringGroups.StringGroup_FirmwaresList.ASIC2SystemKey;
                case FirmwareType.AsicType2KeyFirmware:
                    return StringHelper.StringGroups.StringGroup_FirmwaresList.ASIC2Key;
                case FirmwareType.AsicType2Cylinder:
                    return StringHelper.StringGroups.StringGroup_FirmwaresList.ASIC2Cylinder;
                case FirmwareType.MobilePD:
                    return StringHelper.StringGroups.StringGroup_FirmwaresList.MobilePD;
                case FirmwareType.WallMountedPD:
                    return StringHelper.StringGroups.StringGroup_FirmwaresList.WallPD;
            }

            // Unknown and unlisted firmware types fall back to the general Unknown string.
            return StringHelper.StringGroups.StringGroup_General.Unknown;
        }
        #endregion
    }
}
