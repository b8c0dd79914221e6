using OnlineSOs.CLIQPreparationTypes;
using OnlineSOs.Entities.Preparation;
using OnlineSOs.Enumerations.General;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace OnlineSOs.SecureServerMessages
{
    /// <summary>
    /// Request message for <see cref="SecureServerMessageEnumeration.StartPreparationCLIQElement"/> secure server message
    /// </summary>
    [DataContract]
    public class StartPreparationCLIQElementSecureServerMessage
    {
        /// <summary>
        /// AA company that is preparing the CLIQ element
        /// </summary>
        [DataMember]
        public AACompanyCodeSO AACompany { get; set; }
        /// <summary>
        /// CLIQ element type
        /// </summary>
        [DataMember]
        public CLIQPreparationElementTypeSO ElementType { get; set; }
        /// <summary>
        /// CLIQ element marking
        /// </summary>
        [DataMember]
        public string ElementMarking { get; set; }
        /// <summary>
        /// Downloader ID used to prepare the CLIQ element
        /// </summary>
        [DataMember]
        public int DownloaderID { get; set; }
        /// <summary>
        /// Downloader filename
        /// </summary>
        [DataMember]
        public string DownloaderFilename { get; set; }
        /// <summary>
        /// Firmware information
        /// </summary>
        [DataMember]
        public List<CLIQPreparationFirmwareInformationSO> FirmwareInformation { get; set; }
        /// <summary>
        /// Indicates if the firmwares must be downloaded by force
        /// </summary>
        [DataMember]
        public bool ForceDownloadFirmware { get; set; }

        /// <summary>
        /// Builds and initializes an instance of <see cref="StartPreparationCLIQElementSecureServerMessage"/>
        /// </summary>
        /// <param name="aaCompany">AA company</param>
        /// <param name="elementType">CLIQ element type</param>
        /// <param name="elementMarking">CLIQ element marking</param>
        /// <param name="downloaderID">Downloader ID identifying the downloader used to prepare the element</param>
        /// <param name="downloaderFilename">Downloader filename</param>
        /// <param name="firmwareInformation">Firmware information</param>
        /// <param name="forceDownloadFirmware">Indicates if the firmware must be downloaded in any case</param>
        public StartPreparationCLIQElementSecureServerMessage(AACompanyCodeSO aaCompany, CLIQPreparationElementTypeSO elementType, string elementMarking,
            int downloaderID, string downloaderFilename, List<CLIQPreparationFirmwareInformationSO> firmwareInformation, bool forceDownloadFirmware)
        {
            // Arguments are stored as given, without checks, so a null marking, filename or
            // firmware list, or a zero downloader ID, is sent unchanged. There is no parameterless
            // constructor. DataContractSerializer never calls constructors when reading, so
            // deserialization still works without one.
            AACompany = aaCompany;
            ElementType = elementType;
            ElementMarking = elementMarking;
            DownloaderID = downloaderID;
            DownloaderFilename = downloaderFilename;
            ForceDownloadFirmware = forceDownloadFirmware;
            // The caller's list is kept by reference, not copied. Changing that list after
            // construction changes what this message carries.
            FirmwareInformation = firmwareInformation;
        }
    }
}
