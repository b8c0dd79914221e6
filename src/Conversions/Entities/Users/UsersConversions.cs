using Interfaces.Entities.Installation;
using Interfaces.Entities.Misc;
using System;
using Strings;
using Types.Entities.Users;
using CustomExceptions.Entities.Users;

namespace Conversions.Entities.Users
{
    /// <summary>
    /// User conversions
    /// </summary>
    public static class UsersConversions
    {
        #region Public methods

        /// <summary>
        /// Method to convert a complete person name to a string
        /// </summary>
        /// <param name="personName">Person name</param>
        public static string CompletePersonNameToString(IPersonName personName)
        {
            string name;

            // Empty or null name parts leave runs of spaces here; the split and join below
            // collapse them to single spaces and trim the ends.
            name = personName.Titulation + " " + personName.FirstName + " " + personName.MiddleName + " " + personName.Surname + " " + personName.Suffix;

            // Also collapses spaces inside a part, so "Anne  Marie" comes out as "Anne Marie".
            return string.Join(" ", name.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries));
        }

        /// <summary>
        /// Method to convert a username and complete person name to a string
        /// </summary>
        /// <param name="user">User</param>
        public static string UsernameAndCompletePersonNameToString(IUser user)
        {
            string nameAndUsername;

            // The " - " separator survives the collapse below because it is its own token; with an
            // empty username the result starts with "- ".
            nameAndUsername = user.Username + " - " + user.Name.Titulation + " " + user.Name.FirstName + " " + user.Name.MiddleName + " " + user.Name.Surname + " " + user.Name.Suffix;

            return string.Join(" ", nameAndUsername.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries));
        }

        /// <summary>
        /// Method to convert a user type to a string
        /// </summary>
        /// <param name="userType">User type to convert</param>
        public static string UserTypeToString(UserType userType)
        {
            switch (userType)
            {
                case UserType.Administrator:
                    {
                        return StringHelper.StringGroups.StringGroup_UserCard.Administrator;
                    }
                case UserType.SuperUser:
                    {
                        return StringHelper.StringGroups.StringGroup_UserCard.SuperUser;
                    }
                case UserType.NormalUser:
                    {
                        return StringHelper.StringGroups.StringGroup_UserCard.NormalUser;
                    }
                case UserType.MasterAdminTool:
                    {
                        return StringHelper.StringGroups.StringGroup_UserCard.MasterAdminTool;
                    }
                default:
                    {
                        return StringHelper.StringGroups.StringGroup_General.Unknown;
                    }
            }
        }

        /// <summary>
        /// Method to convert a byte to a user type
        /// </summary>
        /// <param name="userType">User type</param>
        public static UserType ByteToUserType(byte userType)
        {
            // Stored user type bytes run 1 to 4; 0 and any other value throw, so an unset byte
            // cannot pass as a normal user.
            switch (userType)
            {
                case 1:
                    {
                        return UserType.Administrator;
                    }
                case 2:
                    {
                        return UserType.SuperUser;
                    }
                case 3:
                    {
                        return UserType.NormalUser;
                    }
                case 4:
                    {
                        return UserType.MasterAdminTool;
                    }
                default:
                    {
                        throw new UserTypeNotValidException(userType);                        
                    }
            }
        }

        /// <summary>
        /// Method to convert a user type to a byte
        /// </summary>
        /// <param name="userType">User type</param>
        public static byte UserTypeToByte (UserType userType)
        {
            // Relies on the enum values matching the bytes read by ByteToUserType, so the two stay
            // round-trip only while the enum numbering keeps to 1 to 4.
            return (byte)userType;
        }

        #endregion
    }
}
