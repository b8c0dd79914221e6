/*
 * Describes the programming of a RemotePD: the installation and system it belongs to, its company
 * code, group and UID, the electronic product, whether firmware was downloaded, and its MAC
 * address, serial number and marking.
 */
using OnlineSOs.Enumerations.General;

namespace OnlineSOs.MulticommandResults.MulticommandResultSecureDataClasses
{
    public class MulticommandResultSecureProgramRemotePD
    {
        /// <summary>
        /// Every member is set here, so the strings start empty rather than null, the IDs, group
        /// and UID start at 0, the company code at Generic and both flags at false.
        /// </summary>
        public MulticommandResultSecureProgramRemotePD()
        {
            IDInstallation = 0;
            IDSystem = 0;
            IDRemotePD = 0;
            RemotePDAACompanyCode = AACompanyCodeSO.Generic;
            RemotePDGroup = 0;
            RemotePDUID = 0;
            FirmwareDownloaded = false;
            IDElectronicProduct = 0;
            UseAlternativeFCode = false;
            MACAddress = "";
            SerialNumber = "";
            Marking = "";
        }

        public int IDInstallation { get; set; }
        public int IDSystem { get; set; }
        public int IDRemotePD { get; set; }
        public AACompanyCodeSO RemotePDAACompanyCode { get; set; }
        public int RemotePDGroup { get; set; }
        public int RemotePDUID { get; set; }
        /// <summary>
        /// FirmwareDownloaded starts false and stays so unless the programming step sets it.
        /// </summary>
        public bool FirmwareDownloaded { get; set; }
        public int IDElectronicProduct { get; set; }
        public bool UseAlternativeFCode { get; set; }
        public string MACAddress { get; set; }
        public string SerialNumber { get; set; }
        public string Marking { get; set; }
    }
}
