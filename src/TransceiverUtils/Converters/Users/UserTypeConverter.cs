/*
 * Maps the byte code for a user type to UserType and back; reading accepts codes 1 to 4.
 */
using System;
using CustomExceptions.Entities.Users;
using Types.Entities.Users;

namespace TransceiverUtils.Converters.Users
{
    /// <summary>
    /// The class is not static, but both methods are, so they need no instance.
    /// </summary>
    public class UserTypeConverter
    {
        public static UserType ByteToUserType(Byte userType)
        {
            switch (userType)
            {
                case 1: return UserType.OTPUser;
                case 2: return UserType.OTPPresentationInMapUser;
                case 3: return UserType.OnlineUser;
                case 4: return UserType.OfflineUser;
                // Codes outside 1 to 4 throw, carrying the rejected byte.
                default: throw new UserTypeNotValidException(userType);
            }
        }

        public static Byte UserTypeToByte(UserType userType)
        {
            return (Byte)userType;
        }
    }
}
