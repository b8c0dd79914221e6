/*
 * Reports a deleted downloader by its company code and ID, along with the downloader's binary
 * data.
 */
using OnlineSOs.Enumerations.General;

namespace OnlineSOs.MulticommandResults.MulticommandResultSecureDataClasses
{
    public class MulticommandResultSecureDeleteDownloader
    {
        /// <summary>
        /// BinaryData starts as an empty array rather than null, so its Length is 0 until data is
        /// assigned.
        /// </summary>
        public MulticommandResultSecureDeleteDownloader() { AACompany = AACompanyCodeSO.Generic; IDDownloader = 0; BinaryData = new byte[] { }; }

        public AACompanyCodeSO AACompany { get; set; }
        public int IDDownloader { get; set; }
        public byte[] BinaryData { get; set; }
    }
}
