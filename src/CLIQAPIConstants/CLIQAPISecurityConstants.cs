using System.Linq;

namespace CLIQAPIConstants
{
    /// <summary>
    /// RKey groups span 1000 to 65533, ending just below master RKey group 65534 and master group
    /// 65535, so the ranges never overlap.
    /// </summary>
    public class CLIQAPISecurityConstants
    {
        // ***********
        // SECURITY
        // ***********

        /// <summary>
        /// 65535 (FFFF)
        /// </summary>
        public const int KSecurity_MasterGroup = 65535;

        /// <summary>
        /// 65534
        /// </summary>
        public const int KSecurity_MasterRKeyGroup = 65534;

        /// <summary>
        /// We're using R-Keys from 1000
        /// </summary>
        public const int KSecurity_FirstRKeyGroup = 1000;

        /// <summary>
        /// (FFFD) 65533
        /// </summary>
        public const int KSecurity_LastRKeyGroup = 65533;


        /// <summary>
        /// Depending on the header system type a different command set is possible. Header system type AES is 0x31 (49).
        /// </summary>
        public const int KSecurity_SystemType_HeaderAES = 49;

        /// <summary>
        /// Depending on the header system type a different command set is possible. Header system type Remote is 84 (0x54).
        /// </summary>
        public const int KSecurity_SystemType_RemoteAES = 84;

        /// <summary>
        /// Fifteen characters, the same all-zero master key the prepare-with-config-file remote PD
        /// command describes.
        /// </summary>
        public const string KHeaderCYMENEX = "000000000000000";

        /// <summary>
        /// Also fifteen characters, matching the length of KHeaderCYMENEX.
        /// </summary>
        public const string K_PREPARED_REMOTEPD_CYMENEX = "PREPAREDEXPRESS";
    }
}
