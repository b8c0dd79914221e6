/*
 * Checks a username against fixed rules and signals each failure with its own exception type,
 * returning normally when the name is acceptable.
 */
using System;
using CustomExceptions.Services.UsersServices.UsernameValidationPolicy;
using System.Text.RegularExpressions;

namespace OnlineSOUtils.Utils
{
    public class StandardUsernameValidationPolicy : IDisposable
    {
        public void ValidateUsername(string username)
        {
            if (username != null)
            {
                // Trailing whitespace is removed first, so it never counts toward length or
                // characters, e.g. "abcd  " is checked as "abcd".
                username = username.TrimEnd();
            }

            if (String.IsNullOrEmpty(username))
            {
                throw new UsernameValidationPolicyEmptyException();
            }
            if (string.IsNullOrWhiteSpace(username))
            {
                throw new UsernameValidationPolicyEmptyException();
            }
            if (username.StartsWith(" "))
            {
                throw new UsernameValidationPolicyStartWithWhiteSpacesException();
            }
            // Length is measured after trimming and must be 4 to 50 characters.
            if (username.Length < 4)
            {
                throw new UsernameValidationPolicyTooShortException();
            }
            if (username.Length > 50)
            {
                throw new UsernameValidationPolicyTooLongException();
            }

            // Allowed characters are ASCII letters, ñ and Ñ, digits, underscore, dot, at sign and
            // hyphen; the name must also contain a letter and may not start or end with an
            // underscore.
            Regex invalidCharactersRegex = new Regex(@"[^A-Za-z0-9ñÑ_.@.\-]");
            if (invalidCharactersRegex.IsMatch(username))
            {
                throw new UsernameValidationPolicyInvalidCharactersException();
            }
            if (Regex.Matches(username, @"[a-zA-ZñÑ]").Count == 0)
            {
                throw new UsernameValidationPolicyInvalidCharactersException();
            }
            if (username.StartsWith("_"))
            {
                throw new UsernameValidationPolicyInvalidCharactersException();
            }
            if (username.EndsWith("_"))
            {
                throw new UsernameValidationPolicyInvalidCharactersException();
            }
        }

        public void Dispose()
        {
        }
    }
}
