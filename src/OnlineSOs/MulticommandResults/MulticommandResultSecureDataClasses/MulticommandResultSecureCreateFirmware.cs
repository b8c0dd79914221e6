/*
 * Describes firmware created by a secure command: company code, firmware type, IDs, versions, file
 * data, release and feature flags, and the RemotePD options and ASIC types it targets.
 */
using OnlineSOs.Enumerations.ASIC;
using OnlineSOs.Enumerations.ElectronicProducts.Firmwares;
using OnlineSOs.Enumerations.General;

namespace OnlineSOs.MulticommandResults.MulticommandResultSecureDataClasses
{
    public class MulticommandResultSecureCreateFirmware
    {
        /// <summary>
        /// Every member gets a value here: both enums not tied to a company start at Unknown, the
        /// company code at Generic, strings at empty, numbers at zero and every flag at false.
        /// </summary>
        public MulticommandResultSecureCreateFirmware()
        {
            AACompany = AACompanyCodeSO.Generic;
            FirmwareType = FirmwareTypeSO.Unknown;
            IDFirmware = 0;
            Name = "";
            MajorVersion = 0;
            MinorVersion = 0;
            VersionStamp = 0;
            Filename = "";
            Active = false;
            Notes = "";
            BinaryLength = 0;
            Unreleased = false;
            SupportCLIQGo = false;
            SupportRemotePDAlternativeFCodes = false;
            RemotePDOptionsType = RemotePDOptionsTypeSO.Unknown;
            ASICType = ASICTypeSO.Unknown;
            ForCLIQConnectKeys = false;
        }

        public AACompanyCodeSO AACompany { get; set; }
        public FirmwareTypeSO FirmwareType { get; set; }
        public int IDFirmware { get; set; }
        public string Name { get; set; }
        public int MajorVersion { get; set; }
        public int MinorVersion { get; set; }
        public int VersionStamp { get; set; }
        public string Filename { get; set; }
        public bool Active { get; set; }
        public string Notes { get; set; }
        /// <summary>
        /// BinaryLength is an int, so it can hold a length of at most int.MaxValue bytes.
        /// </summary>
        public int BinaryLength { get; set; }
        /// <summary>
        /// Unreleased starts false, so a new firmware record counts as released unless a caller
        /// sets it.
        /// </summary>
        public bool Unreleased { get; set; }
        public bool SupportCLIQGo { get; set; }
        public bool SupportRemotePDAlternativeFCodes { get; set; }
        public RemotePDOptionsTypeSO RemotePDOptionsType { get; set; }
        public ASICTypeSO ASICType { get; set; }
        public bool ForCLIQConnectKeys { get; set; }
    }
}
