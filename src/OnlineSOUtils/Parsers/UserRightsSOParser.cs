/*
 * Converts a user's rights between a SessionUserRightsSO and a byte format made of 5-byte records:
 * a mode byte followed by a 4-byte right id written with BitConverter in the machine's byte order.
 * The readers decode ids with IntToUserRightSOItemType and add each right to the object passed by
 * ref, skipping ids the conversion does not know, while any mode other than Boolean aborts with a
 * parsing exception. The two writers differ only in the id mapping they use. SessionRawToData and
 * both writers skip Null and Guest users.
 */
using System;
using System.Collections.Generic;

using System.IO;

using OnlineSOs.Enumerations.UserRights;
using OnlineSOs.Enumerations.Users;
using OnlineSOs.Sessions;

using OnlineSOUtils.Conversions;

using CustomExceptions.Entities.Users.UserRights;
using OnlineSOs.Enumerations;
using CustomExceptions.Entities.Users;

namespace OnlineSOUtils.Parsers
{
    public static class UserRightsSOParser
    {
        #region RawToSessionData

        /// <summary>
        /// Reads records from the start of data until it is consumed, adding to whatever userRights
        /// already holds; null or empty data leaves it untouched. Two records take 10 bytes: mode
        /// at 0, id at 1 to 4, mode at 5, id at 6 to 9.
        /// </summary>
        public static void RawToSessionData(byte[] data, UserSOType userType, ref SessionUserRightsSO userRights)
        {
            try
            {
                if (data == null || data.Length == 0)
                    return;

                int i = 0;
                while (i < data.Length)
                {
                    UserRightSOItemMode userRightSOItemMode = UserRightsSOConversions.ByteToUserRightSOItemMode(data[i]);
                    i++;

                    switch (userRightSOItemMode)
                    {
                        case UserRightSOItemMode.Boolean:
                            {
                                try
                                {
                                    int userRightTypeValue = BitConverter.ToInt32(data, i);
                                    // The index moves past the id before the type lookup, so a
                                    // record with an unknown id is skipped whole and the next mode
                                    // byte is read from the right place. If fewer than 4 bytes
                                    // remain, BitConverter throws before this line and the outer
                                    // catch reports a parsing error.
                                    i += 4;

                                    UserRightSOItemType userRightSOItemType = UserRightsSOConversions.IntToUserRightSOItemType(userRightTypeValue);
                                    userRights.AddBoolean(userRightSOItemType);
                                }
                                catch (UserRightNameNotDefinedException)
                                {
                                }
                            }
                            break;

                        default:
                            // The outer catch wraps this exception again, so it arrives as a
                            // parsing exception with an inner parsing exception.
                            throw new UserRightsParsingException(data, null);
                    }
                }
            }
            catch (Exception exception)
            {
                throw new UserRightsParsingException(data, exception);
            }
        }

        /// <summary>
        /// UserType is set before anything else, so the object records the type even for Null and
        /// Guest users, whose data is never read.
        /// </summary>
        public static void SessionRawToData(byte[] data, UserSOType userType, ref SessionUserRightsSO userRights)
        {
            userRights.UserType = userType;

            if (userType == UserSOType.Null)
                return;
            if (userType == UserSOType.Guest)
                return;
            
            if (data == null)
            {
                if (userType == UserSOType.Guest)
                    throw new UserRightsNotValidException(null);

                // An Admin user must come with data; null data for one throws.
                if (userType == UserSOType.Admin)
                    throw new UserRightsNotValidException(null);
            }

            // Empty data is valid and leaves the rights as they were; from here the parsing
            // matches RawToSessionData.
            if (data.Length == 0)
                return;

            try
            {
                int i = 0;
                while (i < data.Length)
                {
                    UserRightSOItemMode userRightSOItemMode = UserRightsSOConversions.ByteToUserRightSOItemMode(data[i]);
                    i++;

                    switch (userRightSOItemMode)
                    {
                        case UserRightSOItemMode.Boolean:
                            {
                                try
                                {
                                    int userRightTypeValue = BitConverter.ToInt32(data, i);
                                    i += 4;

                                    UserRightSOItemType userRightSOItemType = UserRightsSOConversions.IntToUserRightSOItemType(userRightTypeValue);
                                    userRights.AddBoolean(userRightSOItemType);
                                }
                                catch (UserRightNameNotDefinedException)
                                {
                                }
                            }
                            break;

                        default:
                            throw new UserRightsParsingException(data, null);
                    }
                }
            }
            catch (Exception exception)
            {
                throw new UserRightsParsingException(data, exception);
            }
        }
        #endregion

        #region DataToraw

        /// <summary>
        /// Writes one 5-byte record per right, in the order GetUserRightTypes returns them, with
        /// ids from UserRightSOItemTypeToInt. A null object throws, while Null or Guest users and
        /// an object with no rights give an empty array.
        /// </summary>
        public static byte[] DataToSessionRaw(SessionUserRightsSO userRights)
        {
            if (userRights == null)
                throw new UserRightsNotValidException(null);

            if (userRights.UserType == UserSOType.Null)
                return new byte[0];
            if (userRights.UserType == UserSOType.Guest)
                return new byte[0];
            

            List<UserRightSOItemType> userRightSOItemTypes = userRights.GetUserRightTypes();
            List<string> userRightSOStringValues = userRights.GetUserRightValues();

            int userRightSOItemTypesCount = userRightSOItemTypes.Count;

            MemoryStream memoryStream = new MemoryStream();

            for (int i = 0; i < userRightSOItemTypesCount; i++)
            {
                int idField = UserRightsSOConversions.UserRightSOItemTypeToInt(userRightSOItemTypes[i]);
                byte idUserRightMode = UserRightsSOConversions.UserRightSOItemModeToByte(UserRightSOItemMode.Boolean);

                memoryStream.WriteByte(idUserRightMode);
                memoryStream.Write(BitConverter.GetBytes(idField), 0, 4);
            }

            // Rewound so the whole stream can be read back into an array sized to its length; a
            // short read throws.
            memoryStream.Seek(0, SeekOrigin.Begin);

            if (memoryStream.Length == 0)
                return new byte[0];

            byte[] value = new byte[memoryStream.Length];
            if (memoryStream.Read(value, 0, value.Length) != value.Length)
                throw new Exception();

            return value;
        }

        public static byte[] DataToRaw(SessionUserRightsSO userRights)
        {
            if (userRights == null)
                throw new UserRightsNotValidException(null);

            if (userRights.UserType == UserSOType.Null)
                return new byte[0];
            if (userRights.UserType == UserSOType.Guest)
                return new byte[0];
            

            List<UserRightSOItemType> userRightSOItemTypes = userRights.GetUserRightTypes();

            int userRightSOItemTypesCount = userRightSOItemTypes.Count;

            MemoryStream memoryStream = new MemoryStream();

            for (int i = 0; i < userRightSOItemTypesCount; i++)
            {
                // Unlike DataToSessionRaw, ids come from ClientUserRightSOItemTypeToInt, so the
                // same right may be written with a different number.
                int idField = UserRightsSOConversions.ClientUserRightSOItemTypeToInt(userRightSOItemTypes[i]);
                byte idUserRightMode = UserRightsSOConversions.UserRightSOItemModeToByte(UserRightSOItemMode.Boolean);

                memoryStream.WriteByte(idUserRightMode);
                memoryStream.Write(BitConverter.GetBytes(idField), 0, 4);
            }

            memoryStream.Seek(0, SeekOrigin.Begin);

            if (memoryStream.Length == 0)
                return new byte[0];

            byte[] value = new byte[memoryStream.Length];
            if (memoryStream.Read(value, 0, value.Length) != value.Length)
                throw new UserRightsNotValidException(null);

            return value;
        }
        #endregion
    }
}
