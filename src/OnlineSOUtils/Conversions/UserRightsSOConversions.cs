using System;

using CustomExceptions.Entities.Users.UserRights;
using OnlineSOs.Enumerations.UserRights;

namespace OnlineSOUtils.Conversions
{
    /// <summary>
    /// Conversion utilities for user rights
    /// </summary>
    public static class UserRightsSOConversions
    {
        /// <summary>
        /// Integer to UserRightSOItemType convertor
        /// </summary>
        /// <param name="idRight">User right identifier</param>
        /// <returns><see cref="UserRightSOItemType"/></returns>
        /// <exception cref="RightItemTypeException">Right item type is not valid</exception>
        public static UserRightSOItemType IntToUserRightSOItemType(Int32 idRight)
        {
            // FromValue does the range check, so an unknown right number surfaces as its
            // exception.
            return UserRightSOItemType.FromValue(idRight);
        }

        /// <summary>
        /// UserRightSOItemType to integer convertor
        /// </summary>
        /// <param name="itemType">User right parent item type</param>
        /// <returns>Int32</returns>
        public static Int32 UserRightSOItemTypeToInt(UserRightSOItemType itemType)
        {
            // This is the inverse of FromValue for any value that FromValue accepts.
            return itemType.Value;
        }

        /// <summary>
        /// Integer to UserRightSOItemType convertor
        /// </summary>
        /// <param name="idRight">User right identifier</param>
        /// <returns><see cref="UserRightSOItemType"/></returns>
        /// <exception cref="RightItemTypeException">Right item type is not valid</exception>
        public static UserRightSOItemType IntToClientUserRightSOItemType(Int32 idRight)
        {
            // This does the same as IntToUserRightSOItemType; the client variant has no separate
            // mapping.
            return UserRightSOItemType.FromValue(idRight);
        }

        /// <summary>
        /// UserRightSOItemType to integer convertor
        /// </summary>
        /// <param name="itemType">User right parent item type</param>
        /// <returns>Int32</returns>
        public static Int32 ClientUserRightSOItemTypeToInt(UserRightSOItemType itemType)
        {
            // This is identical to UserRightSOItemTypeToInt.
            return itemType.Value;
        }

        /// <summary>
        /// Byte to UserRightSOItemMode convertor
        /// </summary>
        /// <param name="mode">User right item mode type</param>
        /// <returns><see cref="UserRightSOItemMode"/></returns>
        public static UserRightSOItemMode ByteToUserRightSOItemMode(Byte mode)
        {
            // Only OwnerRefArrayLong is supported; any other mode byte throws.
            if (mode == (Byte)UserRightSOItemMode.OwnerRefArrayLong)
                return UserRightSOItemMode.OwnerRefArrayLong;
            throw new UserRightsItemModeNotFoundException();
        }

        /// <summary>
        /// UserRightSOItemMode to byte convertor
        /// </summary>
        /// <param name="mode">User right parent item mode type</param>
        /// <returns>Byte</returns>
        public static Byte UserRightSOItemModeToByte(UserRightSOItemMode mode)
        {
            // The reverse direction accepts the same single mode and rejects every other.
            if (mode == UserRightSOItemMode.OwnerRefArrayLong)
                return (Byte)UserRightSOItemMode.OwnerRefArrayLong;
            throw new UserRightsItemModeNotFoundException();
        }
    }
}
