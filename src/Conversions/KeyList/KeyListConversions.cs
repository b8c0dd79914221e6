using System;
using Types.KeyList;
using static Strings.StringHelper.StringGroups;

namespace Conversions.KeyList
{
    /// <summary>
    /// Provides static methods to convert KeyListItemType to strings.
    /// </summary>
    public static class KeyListConversions
    {
        /// <summary>
        /// Converts the KeyListItemType to string.
        /// </summary>
        /// <param name="itemType">Type of the item.</param>
        /// <returns>System.String.</returns>
        public static string KeyListItemTypeToString(KeyListItemType itemType)
        {
            // Only key groups and electronic keys have a label; every other item type shows
            // Unknown.
            switch (itemType)
            {
                case KeyListItemType.KeyGroup: return StringGroup_KeyList.KeyGroup;
                case KeyListItemType.ElectronicKey: return StringGroup_KeyList.ElectronicKey;
                // Default: 
                default: return StringGroup_General.Unknown;
            }
        }
    }
}
