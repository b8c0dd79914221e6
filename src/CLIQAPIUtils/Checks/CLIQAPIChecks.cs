using CLIQAPI.Exceptions.LocalPD;

namespace CLIQAPIUtils.Checks
{
    /// <summary>
    /// Validates local PD options. Each check returns whether the value is valid, or throws the
    /// matching "not valid" exception when throwException is set.
    /// </summary>
    public static class CLIQAPIChecks
    {
        /// <summary>
        /// The password travels as four decimal digits, so it lies within 0 to 9999.
        /// </summary>
        public static bool CheckLocalPDPassword(int password, bool throwException)
        {
            return Check(password >= 0 && password <= 9999, throwException, () => new CLIQAPILocalPDPasswordNotValidException());
        }

        /// <summary>
        /// Address, off timeout and backlight time fill their whole field (a byte, a word, a word):
        /// no value of them is known to be out of range, so these checks pass every value.
        /// </summary>
        public static bool CheckLocalPDAddress(byte address, bool throwException)
        {
            return true;
        }

        public static bool CheckLocalPDOffTimeout(ushort offTimeout, bool throwException)
        {
            return true;
        }

        public static bool CheckLocalPDBacklightTime(ushort backlightTime, bool throwException)
        {
            return true;
        }

        private static bool Check(bool valid, bool throwException, System.Func<System.Exception> notValid)
        {
            if (!valid && throwException)
            {
                throw notValid();
            }
            return valid;
        }
    }
}
