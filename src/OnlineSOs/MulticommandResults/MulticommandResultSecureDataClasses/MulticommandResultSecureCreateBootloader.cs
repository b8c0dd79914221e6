/*
 * Describes a bootloader created by a secure command: its type, company code, major and minor
 * version, version stamp, file name, active flag, notes and binary length.
 */
using OnlineSOs.Enumerations.Bootloaders;
using OnlineSOs.Enumerations.General;

namespace OnlineSOs.MulticommandResults.MulticommandResultSecureDataClasses
{
    public class MulticommandResultSecureCreateBootloader
    {
        /// <summary>
        /// Every member is set here, so a new instance has WallPD as its type, the Generic company
        /// code, empty strings rather than null, false for Active and zero for every number.
        /// </summary>
        public MulticommandResultSecureCreateBootloader()
        {
            BootloaderType = BootloaderSOType.WallPD;
            AACompany = AACompanyCodeSO.Generic;
            IDBootloader = 0;
            Name = "";
            MajorVersion = 0;
            MinorVersion = 0;
            VersionStamp = 0;
            Filename = "";
            Active = false;
            Notes = "";
            BinaryLength = 0;
        }

        public BootloaderSOType BootloaderType { get; set; }
        public AACompanyCodeSO AACompany { get; set; }
        public int IDBootloader { get; set; }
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
