/*
 * Extends the base programming record with a serial number and four nested blocks: hardware,
 * firmware, wafer and options. The constructor creates all four blocks, and the factory starts
 * from that and then marks the product as unprogrammed with no firmware downloaded.
 */
using System.Runtime.Serialization;
using OnlineSOs.Enumerations.CLIQ.Programming;

namespace OnlineSOs.Entities.SubEntities.CLIQ.Programming
{
    [DataContract]
    public class CLIQProgrammingInformationSO : CLIQBaseProgrammingInformationSO
    {
        /// <summary>
        /// Creates every nested block up front, so callers can set their fields without null
        /// checks.
        /// </summary>
        public CLIQProgrammingInformationSO()
        {
            HardwareInformation = new CLIQProgrammingHardwareInformationSO();
            FirmwareInformation = new CLIQProgrammingFirmwareInformationSO();
            WaferInformation = new CLIQWaferInformationSO();
            OptionsInformation = new CLIQOptionsInformationSO();
        }

        /*
         * Serial Number of electronic product
         */
        [DataMember]
        public int SerialNumber;

        [DataMember]
        public CLIQProgrammingHardwareInformationSO HardwareInformation;

        [DataMember]
        public CLIQProgrammingFirmwareInformationSO FirmwareInformation;

        [DataMember]
        public CLIQWaferInformationSO WaferInformation;

        [DataMember]
        public CLIQOptionsInformationSO OptionsInformation;

        /// <summary>
        /// The object initializer runs after the constructor, so the firmware block the constructor
        /// made is replaced by one with DownloadedStatus None. The hardware, wafer and options
        /// blocks are kept, and ProgrammingMode is the inherited base field, here set to
        /// Unprogrammed.
        /// </summary>
        public static CLIQProgrammingInformationSO CreateWithDefaultValues()
        {
            return new CLIQProgrammingInformationSO
            {
                ProgrammingMode = CLIQProgrammingModeSO.Unprogrammed,
                FirmwareInformation = new CLIQProgrammingFirmwareInformationSO
                {
                    DownloadedStatus = CLIQProgrammingFirmwareDownloadedStatusSO.None
                }
            };
        }
    }
}
