/*
 * Describes a downloader created by a secure command, with the same fields as the bootloader
 * result except for a type field.
 */
using OnlineSOs.Enumerations.General;

namespace OnlineSOs.MulticommandResults.MulticommandResultSecureDataClasses
{
    public class MulticommandResultSecureCreateDownloader
    {
        /// <summary>
        /// Every member is set explicitly, so the strings start as empty rather than null, the
        /// numbers as zero and Active as false.
        /// </summary>
        public MulticommandResultSecureCreateDownloader()
        {
            AACompany = AACompanyCodeSO.Generic;
            IDDownloader = 0;
            Name = "";
            MajorVersion = 0;
            MinorVersion = 0;
            VersionStamp = 0;
            Filename = "";
            Active = false;
            Notes = "";
            BinaryLength = 0;
        }

        public AACompanyCodeSO AACompany { get; set; }
        public int IDDownloader { get; set; }
        public string Name { get; set; }
        public int MajorVersion { get; set; }
        public int MinorVersion { get; set; }
        public int VersionStamp { get; set; }
        public string Filename { get; set; }
        public bool Active { get; set; }
        public string Notes { get; set; }
        public int BinaryLength { get; set; }
    }
}
