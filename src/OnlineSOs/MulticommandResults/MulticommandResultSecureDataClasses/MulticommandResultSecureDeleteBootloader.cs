/*
 * Reports a deleted bootloader by its company code and ID, along with the bootloader's binary
 * data.
 */
using OnlineSOs.Enumerations.General;

namespace OnlineSOs.MulticommandResults.MulticommandResultSecureDataClasses
{
    public class MulticommandResultSecureDeleteBootloader
    {
        /// <summary>
        /// BinaryData starts as an empty array rather than null, so its Length is 0 until data is
        /// assigned.
        /// </summary>
        public MulticommandResultSecureDeleteBootloader() { AACompany = AACompanyCodeSO.Generic; IDBootloader = 0; BinaryData = new byte[] { }; }

        public AACompanyCodeSO AACompany { get; set; }
        public int IDBootloader { get; set; }
        public byte[] BinaryData { get; set; }
    }
}
