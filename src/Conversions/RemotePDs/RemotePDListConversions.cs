using System;
using Types.ElectronicProducts.RemotePDList;
using Types.Entities.CLIQ;

namespace Conversions.RemotePDs
{
    /// <summary>
    /// Provides static methods to convert RemotePDLists, RemotePDListItemTypes, and RemotePDTypes to string.
    /// </summary>
    public static class RemotePDListConversions
    {
        /// <summary>
        /// Converts the type of the RemotePDListItem to string.
        /// </summary>
        /// <param name="itemType">Type of the item.</param>
        /// <returns>String representation</returns>
        public static string RemotePDListItemTypeToString(RemotePDListItemType itemType)
        {
            // These texts are fixed English and are not taken from the string groups. The two
            // dongle types get their own wording.
            switch (itemType)
            {
                case RemotePDListItemType.RemoteWallPD: return "Wall PD";
                case RemotePDListItemType.RemoteMobilePD: return "Mobile PD";
                case RemotePDListItemType.DongleWallPD: return "Wall PD RemotePD";
                case RemotePDListItemType.DongleMobilePD: return "Mobile PD Downloader";
                default: return "Unknown";
            }
        }

        /// <summary>
        /// Converts the type of the RemotePDListItem to string for the programming card.
        /// </summary>
        /// <param name="itemType">Type of the item.</param>
        /// <returns>String representation</returns>
        public static string RemotePDListItemTypeToStringForProgrammingCard(RemotePDListItemType itemType)
        {
            // Unlike RemotePDListItemTypeToString, the dongle types are folded into plain Wall PD
            // and Mobile PD for the programming card.
            switch (itemType)
            {
                case RemotePDListItemType.RemoteWallPD: return "Wall PD";
                case RemotePDListItemType.RemoteMobilePD: return "Mobile PD";
                case RemotePDListItemType.DongleWallPD: return "Wall PD";
                case RemotePDListItemType.DongleMobilePD: return "Mobile PD";
                default: return "Unknown";
            }
        }

        /// <summary>
        /// Converts a RemotePDListItemType to a RemotePDType.
        /// </summary>
        /// <param name="itemType">Type of the item.</param>
        /// <returns>The corresponding RemotePDType. RemotePDType.Unknown if the RemotePDListItemType has no corresponding RemotePDType.</returns>
        public static RemotePDType RemotePDListItemTypeToRemotePDType(RemotePDListItemType itemType)
        {
            // Dongle items give the type RemotePDTypeToRemotePDListItemType made them from, so a
            // device type converted to an item and back returns the starting type.
            switch (itemType)
            {
                case RemotePDListItemType.RemoteWallPD: return RemotePDType.Wall;
                case RemotePDListItemType.RemoteMobilePD: return RemotePDType.Mobile;
                case RemotePDListItemType.DongleWallPD: return RemotePDType.Wall;
                case RemotePDListItemType.DongleMobilePD: return RemotePDType.Mobile;
                default: return RemotePDType.Unknown;
            }
        }

        /// <summary>
        /// Converts a RemotePDType to a RemotePDListItemType.
        /// </summary>
        /// <param name="remotePDType">The remote pd type.</param>
        /// <returns>The corresponding RemotePDListItemType or RemotePDListItemType unknown.</returns>
        public static RemotePDListItemType RemotePDTypeToRemotePDListItemType(RemotePDType remotePDType)
        {
            // Maps to the dongle item types; node lists use RemotePDTypeToNodeRemotePDListItemType
            // instead.
            switch (remotePDType)
            {
                case RemotePDType.Wall: return RemotePDListItemType.DongleWallPD;
                case RemotePDType.Mobile: return RemotePDListItemType.DongleMobilePD;
                default: return RemotePDListItemType.Unknown;
            }
        }
        /// <summary>
        /// Converts a RemotePDType to a RemotePDListItemType for nodes. ( item/pd types are not the same!)
        /// </summary>
        /// <param name="remotePDType">The remote pd type.</param>
        /// <returns>The corresponding RemotePDListItemType or RemotePDListItemType unknown.</returns>
        public static RemotePDListItemType RemotePDTypeToNodeRemotePDListItemType(RemotePDType remotePDType)
        {
            switch (remotePDType)
            {
                case RemotePDType.Wall: return RemotePDListItemType.RemoteWallPD;
                case RemotePDType.Mobile: return RemotePDListItemType.RemoteMobilePD;
                default: return RemotePDListItemType.Unknown;
            }
        }

        /// <summary>
        /// Builds text such as "Mode by name on date at 14:05:09". Splitting on spaces and joining
        /// again turns any run of spaces into one, so an empty user name leaves no double space.
        /// The date uses the short date pattern of the current culture, and the time uses the
        /// 24-hour clock.
        /// </summary>
        public static string RemotePDCreationInformationToString(Interfaces.Entities.Misc.ElectronicProducts.IElectronicProductCreationInformation creationInfo)
        {
            return String.Join(" ", (creationInfo.Mode.ToString() + " by " + creationInfo.Username + " on " + creationInfo.DateTime.Date.ToString("d") + 
                " at " + creationInfo.DateTime.ToString("HH:mm:ss")).Split(new string[] {" "},StringSplitOptions.RemoveEmptyEntries));
        }
    }
}
