/*
 * Validates strings against three fixed patterns: a general e-mail format, a looser e-mail pattern
 * for publishing, and an alphanumeric system prefix. With the mandatory flag set, null and empty
 * input fail before any regex runs. A new Regex is built on every call.
 */
namespace OnlineSOUtils.Utils
{
    using System.Text.RegularExpressions;

    public static class CustomRegularExpressions
    {
        #region PRIVATE_CONSTANTS
        private const string REGEX_EMAIL_STRING = "^([\\w\\.\\-]+)@([\\w\\-]+)((\\.[\\w\\-]+)*\\.(\\w){2,})$";
        /// <summary>
        /// The pattern has no anchors, so a match anywhere inside the text is enough and
        /// surrounding text does not make it fail.
        /// </summary>
        private const string REGEX_EMAIL_PUBLISH_TO_DCS = "\\w[-._#$%&amp;'*+-/=?`{|}~\\w]*\\w@\\w[-._\\w]*\\w\\.\\w{2,3}";
        /// <summary>
        /// Only ASCII letters and digits are allowed, and '*' admits the empty string: "Site01"
        /// passes and "Site-01" fails.
        /// </summary>
        private const string REGEX_PREFIX_SYSTEM_CYMENEX = "^[a-z0-9A-Z]*$";
        #endregion

        #region PUBLIC_METHODS
        /// <summary>
        /// With verifyMandaroty false, an empty string simply fails the pattern, but null reaches
        /// Regex.Match, which throws ArgumentNullException.
        /// </summary>
        public static bool EmailOK(string email, bool verifyMandaroty = true)
        {
            if ((verifyMandaroty)
                    && (string.IsNullOrEmpty(email)))
            {
                return false;
            }

            Regex emailRegex = new Regex(REGEX_EMAIL_STRING);
            
            Match isMatch = emailRegex.Match(email);

            if (!isMatch.Success)
            {
                return false;
            }
                                    
            return true;
        }

        public static bool EmailValidationForPublishToDCS(string email, bool verifyMandaroty = true)
        {
            if ((verifyMandaroty)
                    && (string.IsNullOrEmpty(email)))
            {
                return false;
            }

            Regex emailRegex = new Regex(REGEX_EMAIL_PUBLISH_TO_DCS);

            Match isMatch = emailRegex.Match(email);

            if (!isMatch.Success)
            {
                return false;
            }
                                    
            return true;
        }

        /// <summary>
        /// With verifyMandatory false, an empty prefix passes, because the pattern accepts zero
        /// characters.
        /// </summary>
        public static bool PrefixValidationForSystemCYMENEXGenerator(string prefix, bool verifyMandatory = true)
        {
            if ((verifyMandatory) && (string.IsNullOrEmpty(prefix)))
            {
                return false;
            }

            Regex prefixRegex = new Regex(REGEX_PREFIX_SYSTEM_CYMENEX);

            Match isMatch = prefixRegex.Match(prefix);

            if (!isMatch.Success)
            {
                return false;
            }

            return true;
        }
        #endregion
    }
}
