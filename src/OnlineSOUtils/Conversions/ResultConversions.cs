/*
 * Converts between internal enums, their service-object counterparts and raw bytes for
 * authentication results, authenticated modes, session types, users and wipe element types.
 * Enum-to-enum methods switch on each named member and map it by name, and values outside the
 * listed cases throw a domain exception, mostly carrying the value as a byte. The ToByte methods
 * are plain numeric casts, while the ByteTo methods decode through their own fixed tables. A byte
 * written by one therefore reads back correctly only when the enum's numbers match that table.
 */
using System;
using CustomExceptions.Entities.Users;
using CustomExceptions.Online.Wipe;
using CustomExceptions.UserAuthentication;
using OnlineSOs.Entities;
using OnlineSOs.Enumerations.UserAuthentication;
using OnlineSOs.Enumerations.Users;
using OnlineSOs.Enumerations.Wipe;
using OnlineSOs.Sessions;
using Types.Entities.Users;
using Types.Sessions;
using Types.UserAuthentication;
using Types.Wipe;

namespace OnlineSOUtils.Conversions
{
    /// <summary>
    /// Conversions for authentication outcomes and for the mode by which a user was authenticated.
    /// </summary>
    public static class UserAuthenticationSOConversions
    {
        /// <summary>
        /// Each of the twelve tag, PIN and country-code results maps to the server member of the
        /// same name.
        /// </summary>
        public static UserAuthenticationServerResult UserAuthenticationResultToServer(UserAuthenticationResult result)
        {
            switch (result)
            {
                case UserAuthenticationResult.TagAuthenticated: return UserAuthenticationServerResult.TagAuthenticated;
                case UserAuthenticationResult.TagNotAuthenticated: return UserAuthenticationServerResult.TagNotAuthenticated;
                case UserAuthenticationResult.AuthenticationInvalid: return UserAuthenticationServerResult.AuthenticationInvalid;
                case UserAuthenticationResult.AuthenticationExpired: return UserAuthenticationServerResult.AuthenticationExpired;
                case UserAuthenticationResult.AdminSignatureInvalid: return UserAuthenticationServerResult.AdminSignatureInvalid;
                case UserAuthenticationResult.UserLoginPasswordInvalid: return UserAuthenticationServerResult.UserLoginPasswordInvalid;
                case UserAuthenticationResult.UnknownUser: return UserAuthenticationServerResult.UnknownUser;
                case UserAuthenticationResult.NotOnlineUser: return UserAuthenticationServerResult.NotOnlineUser;
                case UserAuthenticationResult.PINCodeRequired: return UserAuthenticationServerResult.PINCodeRequired;
                case UserAuthenticationResult.PINCodeInvalid: return UserAuthenticationServerResult.PINCodeInvalid;
                case UserAuthenticationResult.CountryCodeRequired: return UserAuthenticationServerResult.CountryCodeRequired;
                case UserAuthenticationResult.CountryCodeInvalid: return UserAuthenticationServerResult.CountryCodeInvalid;
                default:
                    return UserAuthenticationServerResult.TagAuthenticated;
            }
        }

        /// <summary>
        /// Converts a service-message result back to the internal result, by name. Any value
        /// outside the named members throws, with the value cast to a byte for the exception.
        /// </summary>
        public static UserAuthenticationResult ServerToUserAuthenticationResult(UserAuthenticationServerResult result)
        {
            switch (result)
            {
                case UserAuthenticationServerResult.TagAuthenticated: return UserAuthenticationResult.TagAuthenticated;
                case UserAuthenticationServerResult.TagNotAuthenticated: return UserAuthenticationResult.TagNotAuthenticated;
                case UserAuthenticationServerResult.AuthenticationInvalid: return UserAuthenticationResult.AuthenticationInvalid;
                case UserAuthenticationServerResult.AuthenticationExpired: return UserAuthenticationResult.AuthenticationExpired;
                case UserAuthenticationServerResult.AdminSignatureInvalid: return UserAuthenticationResult.AdminSignatureInvalid;
                case UserAuthenticationServerResult.UserLoginPasswordInvalid: return UserAuthenticationResult.UserLoginPasswordInvalid;
                case UserAuthenticationServerResult.UnknownUser: return UserAuthenticationResult.UnknownUser;
                case UserAuthenticationServerResult.NotOnlineUser: return UserAuthenticationResult.NotOnlineUser;
                case UserAuthenticationServerResult.PINCodeRequired: return UserAuthenticationResult.PINCodeRequired;
                case UserAuthenticationServerResult.PINCodeInvalid: return UserAuthenticationResult.PINCodeInvalid;
                case UserAuthenticationServerResult.CountryCodeRequired: return UserAuthenticationResult.CountryCodeRequired;
                case UserAuthenticationServerResult.CountryCodeInvalid: return UserAuthenticationResult.CountryCodeInvalid;
                // This case and those after it have no case in UserAuthenticationResultToServer,
                // so only the twelve results above are listed in both directions.
                case UserAuthenticationServerResult.Error: return UserAuthenticationResult.Error;
                case UserAuthenticationServerResult.Authenticated: return UserAuthenticationResult.Authenticated;
                case UserAuthenticationServerResult.UsernameOrPasswordNotValid: return UserAuthenticationResult.UsernameOrPasswordNotValid;
                case UserAuthenticationServerResult.UserTypeNotValid: return UserAuthenticationResult.UserTypeNotValid;
                case UserAuthenticationServerResult.UserNotActive: return UserAuthenticationResult.UserNotActive;
                case UserAuthenticationServerResult.UserNotAllowedOnThisInstallation: return UserAuthenticationResult.UserNotAllowedOnThisInstallation;
                case UserAuthenticationServerResult.UserInstallationNotActive: return UserAuthenticationResult.UserInstallationNotActive;
                case UserAuthenticationServerResult.UserAlreadyLoggedIn: return UserAuthenticationResult.UserAlreadyLoggedIn;
                case UserAuthenticationServerResult.UserNotFound: return UserAuthenticationResult.UserNotFound;
                case UserAuthenticationServerResult.UserDeleted: return UserAuthenticationResult.UserDeleted;
                case UserAuthenticationServerResult.AAReplacementProcessStarted: return UserAuthenticationResult.AAReplacementProcessStarted;
                case UserAuthenticationServerResult.UsePaperKeysStarted: return UserAuthenticationResult.UsePaperKeysStarted;
                default:
                    throw new UserAuthenticationResultNotValidException((byte)result);
            }
        }

        /// <summary>
        /// Returns the enum's underlying number unchanged; nothing checks it against the table in
        /// ByteToUserAuthenticationResult.
        /// </summary>
        public static byte UserAuthenticationResultSOToByte(UserAuthenticationServerResult result)
        {
            return (byte)result;
        }
        /// <summary>
        /// Decodes 0 to 11 in the order of the twelve cases above; for example, 8 gives
        /// PINCodeRequired. Any byte from 12 up throws with the byte. The result is the internal
        /// enum, not the server enum.
        /// </summary>
        public static UserAuthenticationResult ByteToUserAuthenticationResult(byte result)
        {
            switch (result)
            {
                case 0: return UserAuthenticationResult.TagAuthenticated;
                case 1: return UserAuthenticationResult.TagNotAuthenticated;
                case 2: return UserAuthenticationResult.AuthenticationInvalid;
                case 3: return UserAuthenticationResult.AuthenticationExpired;
                case 4: return UserAuthenticationResult.AdminSignatureInvalid;
                case 5: return UserAuthenticationResult.UserLoginPasswordInvalid;
                case 6: return UserAuthenticationResult.UnknownUser;
                case 7: return UserAuthenticationResult.NotOnlineUser;
                case 8: return UserAuthenticationResult.PINCodeRequired;
                case 9: return UserAuthenticationResult.PINCodeInvalid;
                case 10: return UserAuthenticationResult.CountryCodeRequired;
                case 11: return UserAuthenticationResult.CountryCodeInvalid;
                default:
                    throw new UserAuthenticationResultNotValidException(result);
            }
        }

        /// <summary>
        /// Accepts only 0, 1 and 2; for example, 1 gives PINCode, and 3 or more throws with the
        /// byte.
        /// </summary>
        public static UserAuthenticatedModeSO ByteToUserAuthenticatedModeSO(byte mode)
        {
            switch (mode)
            {
                case 0: return UserAuthenticatedModeSO.None;
                case 1: return UserAuthenticatedModeSO.PINCode;
                case 2: return UserAuthenticatedModeSO.PhoneNumber;
                default:
                    throw new UserAuthenticatedModeNotValidException(mode);
            }
        }

        /// <summary>
        /// Plain cast. It is the inverse of ByteToUserAuthenticatedModeSO only when None, PINCode
        /// and PhoneNumber have the numbers 0, 1 and 2.
        /// </summary>
        public static byte UserAuthenticatedModeSOToByte(UserAuthenticatedModeSO authenticatedMode)
        {
            return (byte)authenticatedMode;
        }

        /// <summary>
        /// None is the one renamed member and becomes NotAuthenticated; PINCode and PhoneNumber
        /// keep their names.
        /// </summary>
        public static UserAuthenticatedMode UserAuthenticatedModeSOToUserAuthenticatedMode(UserAuthenticatedModeSO userAuthenticatedModeSO)
        {
            switch (userAuthenticatedModeSO)
            {
                case UserAuthenticatedModeSO.None: return UserAuthenticatedMode.NotAuthenticated;
                case UserAuthenticatedModeSO.PINCode: return UserAuthenticatedMode.PINCode;
                case UserAuthenticatedModeSO.PhoneNumber: return UserAuthenticatedMode.PhoneNumber;
                default:
                    throw new UserAuthenticatedModeNotValidException((byte)userAuthenticatedModeSO);
            }
        }
    }

    /// <summary>
    /// Conversions from a session-type byte to the service enum, and from the service enum to the
    /// internal one.
    /// </summary>
    public static class SessionSOConversions
    {
        /// <summary>
        /// Only 0 to 3 are decoded, to Session, Delivery, Administrator and Audit, and any higher
        /// byte throws with the byte. Normal, MasterAAKeyReplacement and UsePaperKeys therefore
        /// cannot come from this method.
        /// </summary>
        public static SessionTypeSO ByteToSessionType(byte sessionType)
        {
            switch (sessionType)
            {
                case 0: return SessionTypeSO.Session;
                case 1: return SessionTypeSO.Delivery;
                case 2: return SessionTypeSO.Administrator;
                case 3: return SessionTypeSO.Audit;
                default:
                    throw new CustomExceptions.Online.OnlineSession.OnlineSessionSessionTypeNotValidException(sessionType);
            }
        }
        /// <summary>
        /// All seven listed members map by name. An unlisted value throws, and here the exception
        /// is built without the value.
        /// </summary>
        public static SessionType SessionTypeSOToSessionType(SessionTypeSO sessionSO)
        {
            switch (sessionSO)
            {
                case SessionTypeSO.Delivery: return SessionType.Delivery;
                case SessionTypeSO.Session: return SessionType.Session;
                case SessionTypeSO.Administrator: return SessionType.Administrator;
                case SessionTypeSO.Audit: return SessionType.Audit;
                case SessionTypeSO.Normal: return SessionType.Normal;
                case SessionTypeSO.MasterAAKeyReplacement: return SessionType.MasterAAKeyReplacement;
                case SessionTypeSO.UsePaperKeys: return SessionType.UsePaperKeys;
                default:
                    throw new CustomExceptions.Online.OnlineSession.OnlineSessionSessionTypeNotValidException();
            }
        }
    }

    /// <summary>
    /// Conversions between installation users and their service-object form, including the user
    /// type and its byte code.
    /// </summary>
    public static class UsersSOConversions
    {
        /// <summary>
        /// Copies fifteen properties. The Ref_ fields become IDInstallation and IDKey, and the name
        /// and contact data go through their own converters. An unknown user type throws before any
        /// object is returned, and a null user fails on the first property read.
        /// </summary>
        public static UserSO UserToUserSO(Interfaces.Entities.Installation.IUser user)
        {
            return new UserSO
            {
                ID = user.ID,
                Username = user.Username,
                UserType = UserTypeToUserSOType(user.UserType),
                PersonName = MiscSOConversions.PersonNameToPersonNameSO(user.Name),
                Notes = user.Notes,
                Active = user.Active,
                LoggedIn = user.LoggedIn,
                Image = user.Image,
                ContactInformationItems = TransceiverUtils.ContactInformationParser
                    .IContactInformationItemsToContactInformation(user.ContactInformation),
                IDInstallation = user.Ref_IDInstallation,
                Language = user.Language,
                IDKey = user.Ref_IDKey,
                Deleted = user.Deleted,
                RecordVersion = user.RecordVersion,
                Guid = user.Guid
            };
        }

        /// <summary>
        /// Mirrors UserToUserSO: a new DataModel user is filled through the interface with the same
        /// fifteen properties, so a round trip keeps the same field set.
        /// </summary>
        public static Interfaces.Entities.Installation.IUser UserSOToUser(UserSO userSO)
        {
            Interfaces.Entities.Installation.IUser user = new DataModel.Installation.User();
            user.ID = userSO.ID;
            user.Username = userSO.Username;
            user.UserType = UserSOTypeToUserType(userSO.UserType);
            user.Name = MiscSOConversions.PersonNameSOToPersonName(userSO.PersonName);
            user.Notes = userSO.Notes;
            user.Active = userSO.Active;
            user.LoggedIn = userSO.LoggedIn;
            user.Image = userSO.Image;
            user.ContactInformation = TransceiverUtils.ContactInformationParser
                .ContactInformationItemsToIContactInformation(userSO.ContactInformationItems);
            user.Ref_IDInstallation = userSO.IDInstallation;
            user.Language = userSO.Language;
            user.Ref_IDKey = userSO.IDKey;
            user.Deleted = userSO.Deleted;
            user.RecordVersion = userSO.RecordVersion;
            user.Guid = userSO.Guid;
            return user;
        }

        /// <summary>
        /// Maps the three user types by name; any other value throws with its number as a byte.
        /// </summary>
        public static UserSOType UserTypeToUserSOType(UserType userType)
        {
            switch (userType)
            {
                case UserType.Administrator: return UserSOType.Administrator;
                case UserType.Client: return UserSOType.Client;
                case UserType.Delivery: return UserSOType.Delivery;
                default:
                    throw new UserTypeNotValidException((byte)userType);
            }
        }
        /// <summary>
        /// Inverse of UserTypeToUserSOType, with the same three cases and the same exception.
        /// </summary>
        public static UserType UserSOTypeToUserType(UserSOType userType)
        {
            switch (userType)
            {
                case UserSOType.Administrator: return UserType.Administrator;
                case UserSOType.Client: return UserType.Client;
                case UserSOType.Delivery: return UserType.Delivery;
                default:
                    throw new UserTypeNotValidException((byte)userType);
            }
        }

        /// <summary>
        /// Plain cast; ByteToUserSOType reads it back only if the members' numbers are 1 to 3.
        /// </summary>
        public static byte UserSOTypeToByte(UserSOType userType)
        {
            return (byte)userType;
        }
        /// <summary>
        /// The table starts at 1: 1 is Administrator, 2 Client and 3 Delivery, so 0 throws. Unlike
        /// the enum converters, the exception here carries no value.
        /// </summary>
        public static UserSOType ByteToUserSOType(byte userType)
        {
            switch (userType)
            {
                case 1: return UserSOType.Administrator;
                case 2: return UserSOType.Client;
                case 3: return UserSOType.Delivery;
                default:
                    throw new UserTypeNotValidException();
            }
        }
    }

    /// <summary>
    /// Converts wipe element types to their service form. Cylinder, Key and LocalUser map by name,
    /// and any other value throws with its number as a byte.
    /// </summary>
    public static class WipeSOConversions
    {
        public static WipeElementTypeSO WipeElementTypeToWipeElementTypeSO(WipeElementType elementType)
        {
            switch (elementType)
            {
                case WipeElementType.Cylinder:
                    return WipeElementTypeSO.Cylinder;
                case WipeElementType.Key:
                    return WipeElementTypeSO.Key;
                case WipeElementType.LocalUser:
                    return WipeElementTypeSO.LocalUser;
                default:
                    throw new WipeElementTypeNotValidException((byte)elementType);
            }
        }
    }
}
