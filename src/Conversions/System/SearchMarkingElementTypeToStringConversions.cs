using System;
using Types.Systems;
using static Strings.StringHelper.StringGroups;

namespace Conversions.System
{
    /// <summary>
    /// Provides static methods to convert from SerachMarkingsResultElementType to string.
    /// </summary>
    public static class SearchMarkingElementTypeToStringConversions
    {
        /// <summary>
        /// Translated the SearchMarkingsResultElementType to string.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <returns>The corresponding translated string.</returns>
        public static string SearchMarkingsResultElementTypeToString(SearchMarkingsResultElementType type)
        {
            // Unmapped element types give an empty string rather than Unknown. The cylinder and
            // key labels are reused from the pre-selected products card.
            switch (type)
            {
                case SearchMarkingsResultElementType.Key: return StringGroup_PreSelectedElectronicProductsCard.Key;
                case SearchMarkingsResultElementType.Cylinder: return StringGroup_PreSelectedElectronicProductsCard.Cylinder;
                case SearchMarkingsResultElementType.CKey: return StringGroup_PreSelectedElectronicProductsCard.CKeys;
                case SearchMarkingsResultElementType.RemotePDPort: return StringGroup_ElectronicInformation.RemotePDPort;
                default:
                    return String.Empty;
            }
        }
    }
}
