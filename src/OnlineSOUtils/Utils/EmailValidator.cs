namespace OnlineSOUtils.Utils
{
    using System;
    using System.Text.RegularExpressions;

    /// <summary>
    /// Four shared instances cover every combination of allowLocal and allowTld. getInstance only
    /// picks among them and never creates one.
    /// </summary>
    public class EmailValidator
    {
        /// <summary>
        /// Returns the Singleton instance of this validator.  This instance does not
        /// allow local addresses, i.e. addresses without a TLD.
        /// </summary>
        /// <returns>EmailValidator.</returns>
        public static EmailValidator getInstance()
        {
            return EMAIL_VALIDATOR;
        }

        /// <summary>
        /// Returns the Singleton instance of this validator, with local validation as required.
        /// </summary>
        /// <param name="allowLocal">Should local addresses be considered valid?.</param>
        /// <returns>EmailValidator.</returns>
        public static EmailValidator getInstance(bool allowLoc, bool allowTld)
        {
            if (allowLoc)
            {
                if (allowTld)
                {
                    return EMAIL_VALIDATOR_WITH_LOCAL_WITH_TLD;
                }
                else
                {
                    return EMAIL_VALIDATOR_WITH_LOCAL;
                }
            }
            else
            {
                if (allowTld)
                {
                    return EMAIL_VALIDATOR_WITH_TLD;
                }
                else
                {
                    return EMAIL_VALIDATOR;
                }
            }
        }

        /// <summary>
        /// Returns the Singleton instance of this validator, with local validation as required.
        /// </summary>
        /// <param name="allowLocal">Should local addresses be considered valid?.</param>
        /// <returns>EmailValidator.</returns>
        public static EmailValidator getInstance(bool allowLoc)
        {
            return getInstance(allowLoc, false);
        }

        /// <summary>
        /// Protected constructor for subclasses to use.
        /// </summary>
        /// <param name="allowLocal">Should local addresses be considered valid?.</param>
        protected EmailValidator(bool allowLoc, bool allowTld)
        {
            allowLocal = allowLoc;
            this.allowTld = allowTld;
        }

        /// <summary>
        /// Protected constructor for subclasses to use.
        /// </summary>
        /// <param name="allowLocal">Should local addresses be considered valid?.</param>
        protected EmailValidator(bool allowLoc)
        {
            allowLocal = allowLoc;
            allowTld = false;
        }

        /// <summary>
        /// Checks if a field has a valid e-mail address.
        /// </summary>
        /// <param name="email">The value to validate.</param>
        /// <returns>Boolean true if email address is valid.</returns>
        public bool isValid(string email)
        {
            if (email == null)
            {
                return false;
            }
            // A trailing dot is rejected before any regex runs.
            if (email.EndsWith("."))
            { // check this first - it's cheap!
                return false;
            }

            Match emailMatch = EMAIL_PATTERN.Match(email);
            if (!emailMatch.Success)
            {
                return false;
            }

            // Check the whole email address has a valid username
            string user = emailMatch.Groups[1].Value;
            if (!isValidUser(user))
            {
                return false;
            }

            // Check the whole email address has a valid domain
            string domain = emailMatch.Groups[2].Value;
            if (!isValidDomain(domain))
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// Returns true if the domain component of an email address is valid.
        /// </summary>
        /// <param name="domain">being validated, may be in IDN format.</param>
        ///  <returns>true if validation of the domain is successful.</returns>
        protected bool isValidDomain(String domain)
        {
            Match ipDomainMatch = IP_DOMAIN_PATTERN.Match(domain);
            if (ipDomainMatch.Success)
            {
                return InetAddressValidator.getInstance().isValid(ipDomainMatch.Groups[1].Value);
            }

            // allowLocal is passed through to the domain check.
            DomainValidator validator = DomainValidator.getInstance(allowLocal);

            if (allowTld)
            {
                // With allowTld, a bare top-level domain is also accepted, as long as it does not
                // start with a dot.
                return validator.isValid(domain) || ((!domain.StartsWith(".")) && validator.isValidTld(domain));
            }
            else
            {
                return validator.isValid(domain);
            }
        }

        /// <summary>
        /// Returns true if the user component of an email address is valid.
        /// </summary>
        /// <param name="user">being validated.</param>
        /// <returns>true if validation of the user is successful.</returns>
        protected bool isValidUser(string user)
        {
            // The local part is limited to 64 characters before the pattern is tried.
            if (user == null || user.Length > MAX_USERNAME_LEN)
            {
                return false;
            }

            return USER_PATTERN.Match(user).Success;
        }

        /// <summary>
        /// Excluded from unquoted names: control characters, everything from 0x7f up, and
        /// ()&lt;&gt;@,;:'\".[]. VALID_CHARS still admits any of these when escaped with a
        /// backslash. WORD adds the apostrophe back and also allows a quoted string.
        /// </summary>
        private static string SPECIAL_CHARS = "\\x00-\\x1f\\x7f-\\uffff\\(\\)<>@,;:\'\\\\\\\"\\.\\[\\]";
        private static string VALID_CHARS = "(\\\\.)|[^\\s" + SPECIAL_CHARS + "]";
        private static string QUOTED_USER = "(\"(\\\\\"|[^\"])*\")";
        private static string WORD = "((" + VALID_CHARS + "|\')+" + "|" + QUOTED_USER + ")";

        static string EMAIL_REGEX = "^\\s*?(.+)@(.+?)\\s*$";

        static string IP_DOMAIN_REGEX = "^\\[(.*)\\]$";

        /// <summary>
        /// Dot-separated words, so "first.last" and "\"a b\"" pass while "a..b" and a leading or
        /// trailing dot fail.
        /// </summary>
        static string USER_REGEX = "^\\s*" + WORD + "(\\." + WORD + ")*$";

        /// <summary>
        /// Static fields initialize in text order. The pattern strings must stay above these Regex
        /// fields, and these above the shared instances, or a Regex would be built from null.
        /// </summary>
        static Regex EMAIL_PATTERN = new Regex(EMAIL_REGEX);
        static Regex IP_DOMAIN_PATTERN = new Regex(IP_DOMAIN_REGEX);
        static Regex USER_PATTERN = new Regex(USER_REGEX);

        /** Maximum allowable length of the local part of the email address. */
        static int MAX_USERNAME_LEN = 64;

        /** Singleton instance of this class.*/
        static EmailValidator EMAIL_VALIDATOR = new EmailValidator(false, false);
        static EmailValidator EMAIL_VALIDATOR_WITH_TLD = new EmailValidator(false, true);
        static EmailValidator EMAIL_VALIDATOR_WITH_LOCAL = new EmailValidator(true, false);
        static EmailValidator EMAIL_VALIDATOR_WITH_LOCAL_WITH_TLD = new EmailValidator(true, true);

        private bool allowLocal;
        private bool allowTld;

    }
}
