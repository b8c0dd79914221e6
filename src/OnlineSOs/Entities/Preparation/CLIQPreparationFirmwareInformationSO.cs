/*
 * Carries a firmware's numeric ID, file name and version across a data contract for preparation.
 */
using System.Runtime.Serialization;
using OnlineSOs.Entities.SubEntities.CLIQ.ElectronicProducts;

namespace OnlineSOs.Entities.Preparation
{
    [DataContract]
    public class CLIQPreparationFirmwareInformationSO
    {
        /// <summary>
        /// Starts with ID 0, an empty file name and a zeroed version object, so Version is not null
        /// after this constructor.
        /// </summary>
        public CLIQPreparationFirmwareInformationSO()
        {
            FirmwareID = 0;
            FirmwareFilename = "";
            Version = new ElectronicProductVersionSO();
        }

        /// <summary>
        /// Stores the version reference as passed, and a null argument is kept as null.
        /// </summary>
        public CLIQPreparationFirmwareInformationSO(int firmwareID, string firmwareFilename, ElectronicProductVersionSO firmwareVersion)
        {
            FirmwareID = firmwareID;
            FirmwareFilename = firmwareFilename;
            Version = firmwareVersion;
        }

        [DataMember]
        public int FirmwareID { get; set; }

        [DataMember]
        public string FirmwareFilename { get; set; }

        [DataMember]
        public ElectronicProductVersionSO Version { get; set; }
    }
}
