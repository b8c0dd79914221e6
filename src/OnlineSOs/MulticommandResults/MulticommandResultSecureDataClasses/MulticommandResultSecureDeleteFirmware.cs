/*
 * Reports deleted firmware by its company code and ID, along with the firmware's binary data.
 */
using OnlineSOs.Enumerations.General;

namespace OnlineSOs.MulticommandResults.MulticommandResultSecureDataClasses
{
    public class MulticommandResultSecureDeleteFirmware
    {
        /// <summary>
        /// BinaryData starts as an empty array rather than null, so its Length is 0 until data is
        /// assigned.
        /// </summary>
        public MulticommandResultSecureDeleteFirmware() { AACompany = AACompanyCodeSO.Generic; IDFirmware = 0; BinaryData = new byte[] { }; }

        public AACompanyCodeSO AACompany { get; set; }
        public int IDFirmware { get; set; }
        public byte[] BinaryData { get; set; }
    }
}
