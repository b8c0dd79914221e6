/*
 * Maps an exception type to a localized message from the custom-exception string group in
 * StringHelper, or to an empty Option when the type is not recognised. For checks the online
 * authentication exceptions first and, only when none of them matches, the CLIQAPI token key
 * exceptions in ForIxteTor. Each check accepts the listed type or any type derived from it, and
 * the first match in source order wins.
 */
using System;
using Interfaces.Services.IO.LanguagesService;
using Optional;
using Strings;

namespace ExceptionUtils
{
    /// <summary>
    /// Holds no state and uses a fixed table of checks, so one instance gives the same answers
    /// wherever it is used.
    /// </summary>
    public class WithAuthenticationKeyParameterExceptionTypeTranslations : IExceptionTypeTranslations
    {
        /// <summary>
        /// A null type yields None, because IsAssignableFrom returns false for a null argument in
        /// every check.
        /// </summary>
        public Option<string> For(Type exceptionType)
        {
            // Else takes a delegate, so the token key checks run only when the online checks have
            // returned None.
            return ForOnlineExceptions(exceptionType)
                .Else(() => ForIxteTor(exceptionType));
        }

        /// <summary>
        /// Checks run top to bottom and return on the first hit, so if one listed type derived from
        /// another listed later, reordering them would change which message a subclass gets.
        /// </summary>
        private static Option<string> ForIxteTor(Type exceptionType)
        {
            // The listed type is the receiver and the candidate is the argument, so a type derived
            // from the group exception also gets the group message.
            if (typeof(CLIQAPI.Exceptions.TokenKeys.CLIQAPITokenKeysTokenKeyGroupNotValidException).IsAssignableFrom(exceptionType))
                return Option.Some(StringHelper.StringGroups.StringGroup_CustomExceptions.CLIQAPIException_CLIQAPITokenKeysTokenKeyGroupNotValidException);
            if (typeof(CLIQAPI.Exceptions.TokenKeys.CLIQAPITokenKeysTokenKeyUIDNotValidException).IsAssignableFrom(exceptionType))
                return Option.Some(StringHelper.StringGroups.StringGroup_CustomExceptions.CLIQAPIException_CLIQAPITokenKeysTokenKeyUIDNotValidException);
            if (typeof(CLIQAPI.Exceptions.TokenKeys.CLIQAPITokenKeyIsDisableException).IsAssignableFrom(exceptionType))
                return Option.Some(StringHelper.StringGroups.StringGroup_CustomExceptions.CLIQAPIException_CLIQAPITokenKeyIsDisableException);
            if (typeof(CLIQAPI.Exceptions.TokenKeys.TokenKeysTokenKeyCannotPerformThisOperationException).IsAssignableFrom(exceptionType))
                return Option.Some(StringHelper.StringGroups.StringGroup_CustomExceptions.CLIQAPIException_TokenKeysTokenKeyCannotPerformThisOperationException);
            if (typeof(CLIQAPI.Exceptions.TokenKeys.CLIQAPITokenKeyNotFoundException).IsAssignableFrom(exceptionType))
                return Option.Some(StringHelper.StringGroups.StringGroup_CustomExceptions.CLIQAPIException_CLIQAPITokenKeyNotFoundException);
            return Option.None<string>();
        }

        /// <summary>
        /// Follows the same first-match rule as ForIxteTor, and the PUK check from the
        /// InstallationAuthorization namespace is matched here alongside the authentication
        /// exceptions.
        /// </summary>
        private static Option<string> ForOnlineExceptions(Type exceptionType)
        {
            if (typeof(CustomExceptions.Online.Authentication.OnlineAuthenticationTokenKeyNotValidException).IsAssignableFrom(exceptionType))
                return Option.Some(StringHelper.StringGroups.StringGroup_CustomExceptions.OnlineException_OnlineAuthenticationTokenKeyNotValidException);
            if (typeof(CustomExceptions.Online.Authentication.OnlineAuthenticationTokenKeyCannotBeAuthenticatedException).IsAssignableFrom(exceptionType))
                return Option.Some(StringHelper.StringGroups.StringGroup_CustomExceptions.OnlineException_OnlineAuthenticationTokenKeyCannotBeAuthenticatedException);
            if (typeof(CustomExceptions.Online.Authentication.OnlineAuthenticationTokenKeyPINNotValidException).IsAssignableFrom(exceptionType))
                return Option.Some(StringHelper.StringGroups.StringGroup_CustomExceptions.OnlineException_OnlineAuthenticationTokenKeyPINNotValidException);
            if (typeof(CustomExceptions.Online.InstallationAuthorization.OnlineAuthenticationTokenKeyPUKNotValidException).IsAssignableFrom(exceptionType))
                return Option.Some(StringHelper.StringGroups.StringGroup_CustomExceptions.OnlineException_OnlineAuthenticationTokenKeyPUKNotValidException);
            if (typeof(CustomExceptions.Online.Authentication.OnlineAuthenticationTokenKeyPINDisabledException).IsAssignableFrom(exceptionType))
                return Option.Some(StringHelper.StringGroups.StringGroup_CustomExceptions.OnlineException_OnlineAuthenticationTokenKeyPINDisabledException);
            if (typeof(CustomExceptions.Online.Authentication.OnlineAuthenticationTokenKeyPUKDisabledException).IsAssignableFrom(exceptionType))
                return Option.Some(StringHelper.StringGroups.StringGroup_CustomExceptions.OnlineException_OnlineAuthenticationTokenKeyPUKDisabledException);
            if (typeof(CustomExceptions.Online.SecureServer.SecureServerSessions.OnlineSecureServerSessionsTokenKeyParseException).IsAssignableFrom(exceptionType))
                return Option.Some(StringHelper.StringGroups.StringGroup_CustomExceptions.OnlineException_OnlineSecureServerSessionsTokenKeyParseException);
            // No listed type matched, so For moves on to ForIxteTor.
            return Option.None<string>();
        }
    }
}
