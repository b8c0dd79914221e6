/*
 * Holds integer version numbers for each named section, plus a LATEST alias per section that
 * points at one of that section's versions. Every version shown is 1.y and is stored as 1000 plus
 * y, so 1.0 is 1000, 1.1 is 1001 and 1.2 is 1002. Callers compare or store these ints. Because
 * they are const, their values are compiled into any code that references them.
 */
namespace ZenriTor.Utils
{
    /// <summary>
    /// Contains only const ints, with no state or methods, so the values cannot change at run time.
    /// Code built against an older copy keeps the old numbers until it is rebuilt.
    /// </summary>
    public static class PRIVAREL_Constants
    {
        /// <summary>
        /// PRIVAREL constants.
        /// </summary>

        public const int PRIVAREL_SECTION_DOWNLOADER_1_0 = 1000;

        /// <summary>
        /// Numbers repeat across sections: customer 1.0 and downloader 1.0 are both 1000. A version
        /// value only has meaning together with the section it belongs to.
        /// </summary>
        public const int PRIVAREL_SECTION_CUSTOMER_1_0 = 1000;
        public const int PRIVAREL_SECTION_CUSTOMER_1_1 = 1001;

        public const int PRIVAREL_SECTION_BOOTLOADER_1_0 = 1000;

        public const int PRIVAREL_SECTION_FIRMWARE_1_0 = 1000;
        public const int PRIVAREL_SECTION_FIRMWARE_1_1 = 1001;

        public const int PRIVAREL_SECTION_ELECTRONICPRODUCT_1_0 = 1000;
        public const int PRIVAREL_SECTION_ELECTRONICPRODUCT_1_1 = 1001;
        /// <summary>
        /// Each new minor version takes the next integer, here 1.2 as 1002 after 1001. The matching
        /// LATEST constant below does not follow automatically and must be edited by hand.
        /// </summary>
        public const int PRIVAREL_SECTION_ELECTRONICPRODUCT_1_2 = 1002;

        public const int PRIVAREL_SECTION_SYSTEM_1_0 = 1000;

        public const int PRIVAREL_SECTION_SYSTEM_COUNTERS_1_0 = 1000;

        public const int PRIVAREL_SECTION_REMOTEPD_1_0 = 1000;
        public const int PRIVAREL_SECTION_REMOTEPD_1_1 = 1001;

        public const int PRIVAREL_SECTION_MECHANICALPOSITION_1_0 = 1000;

        public const int PRIVAREL_SECTION_LOCALPD_1_0 = 1000;

        public const int PRIVAREL_SECTION_LISTRECORDVERSIONS_1_0 = 1000;

        public const int PRIVAREL_SECTION_KEYGROUP_1_0 = 1000;

        public const int PRIVAREL_SECTION_ELECTRONICKEY_1_0 = 1000;
        public const int PRIVAREL_SECTION_ELECTRONICKEY_1_1 = 1001;
        public const int PRIVAREL_SECTION_ELECTRONICKEY_1_2 = 1002;

        public const int PRIVAREL_SECTION_CYLINDER_1_0 = 1000;
        public const int PRIVAREL_SECTION_CYLINDER_1_1 = 1001;

        public const int PRIVAREL_SECTION_KEYACCESSES_1_0 = 1000;

        public const int PRIVAREL_SECTION_CKEY_1_0 = 1000;
        public const int PRIVAREL_SECTION_CKEY_1_1 = 1001;
        public const int PRIVAREL_SECTION_CKEY_1_2 = 1002;

        public const int PRIVAREL_SECTION_AUDITOPERATION_1_0 = 1000;

        public const int PRIVAREL_SECTION_INSTALLATION_1_0 = 1000;

        public const int PRIVAREL_SECTION_USER_1_0 = 1000;
        public const int PRIVAREL_SECTION_USER_1_1 = 1001;

        public const int PRIVAREL_SECTION_RESELLER_1_0 = 1000;
        public const int PRIVAREL_SECTION_RESELLER_1_1 = 1001;

        public const int PRIVAREL_SECTION_CLIQSECURESYSTEMINFO_1_0 = 1000;

        public const int PRIVAREL_SECTION_SYSTEMIDCARD_1_0 = 1000;
        public const int PRIVAREL_SECTION_SYSTEMIDCARD_1_1 = 1001;


        // Latest versions ------------------------------------------------------

        public const int PRIVAREL_SECTION_DOWNLOADER_LATEST = PRIVAREL_SECTION_DOWNLOADER_1_0;

        /// <summary>
        /// Each LATEST aliases the highest version defined for its section, here customer 1.1,
        /// which is 1001. Pointing it at a new version changes what callers treat as current.
        /// </summary>
        public const int PRIVAREL_SECTION_CUSTOMER_LATEST = PRIVAREL_SECTION_CUSTOMER_1_1;

        public const int PRIVAREL_SECTION_BOOTLOADER_LATEST = PRIVAREL_SECTION_BOOTLOADER_1_0;

        public const int PRIVAREL_SECTION_FIRMWARE_LATEST = PRIVAREL_SECTION_FIRMWARE_1_1;

        public const int PRIVAREL_SECTION_ELECTRONICPRODUCT_LATEST = PRIVAREL_SECTION_ELECTRONICPRODUCT_1_2;

        public const int PRIVAREL_SECTION_SYSTEM_LATEST = PRIVAREL_SECTION_SYSTEM_1_0;

        public const int PRIVAREL_SECTION_SYSTEM_COUNTERS_LATEST = PRIVAREL_SECTION_SYSTEM_COUNTERS_1_0;

        public const int PRIVAREL_SECTION_REMOTEPD_LATEST = PRIVAREL_SECTION_REMOTEPD_1_1;

        public const int PRIVAREL_SECTION_MECHANICALPOSITION_LATEST = PRIVAREL_SECTION_MECHANICALPOSITION_1_0;

        public const int PRIVAREL_SECTION_LOCALPD_LATEST = PRIVAREL_SECTION_LOCALPD_1_0;

        public const int PRIVAREL_SECTION_LISTRECORDVERSIONS_LATEST = PRIVAREL_SECTION_LISTRECORDVERSIONS_1_0;

        public const int PRIVAREL_SECTION_KEYGROUP_LATEST = PRIVAREL_SECTION_KEYGROUP_1_0;

        /// <summary>
        /// Electronic key has three versions, so its alias takes 1.2, which is 1002.
        /// </summary>
        public const int PRIVAREL_SECTION_ELECTRONICKEY_LATEST = PRIVAREL_SECTION_ELECTRONICKEY_1_2;

        public const int PRIVAREL_SECTION_CYLINDER_LATEST = PRIVAREL_SECTION_CYLINDER_1_1;

        public const int PRIVAREL_SECTION_KEYACCESSES_LATEST = PRIVAREL_SECTION_KEYACCESSES_1_0;

        public const int PRIVAREL_SECTION_CKEY_LATEST = PRIVAREL_SECTION_CKEY_1_2;

        public const int PRIVAREL_SECTION_AUDITOPERATION_LATEST = PRIVAREL_SECTION_AUDITOPERATION_1_0;

        public const int PRIVAREL_SECTION_INSTALLATION_LATEST = PRIVAREL_SECTION_INSTALLATION_1_0;

        public const int PRIVAREL_SECTION_USER_LATEST = PRIVAREL_SECTION_USER_1_1;

        public const int PRIVAREL_SECTION_RESELLER_LATEST = PRIVAREL_SECTION_RESELLER_1_1;

        public const int PRIVAREL_SECTION_CLIQSECURESYSTEMINFO_LATEST = PRIVAREL_SECTION_CLIQSECURESYSTEMINFO_1_0;

        /// <summary>
        /// System ID card 1.1 gives 1001. A new section needs both its versioned constants above
        /// and a LATEST entry in this block.
        /// </summary>
        public const int PRIVAREL_SECTION_SYSTEMIDCARD_LATEST = PRIVAREL_SECTION_SYSTEMIDCARD_1_1;
    }
}
