using CLIQAPI.Types.Diagnostics;
using OnlineSOs.CLIQPreparationTypes;
using OnlineSOs.Entities.Preparation;
using OnlineSOs.Enumerations.General;
using System.Collections.Generic;
using SecureSessionManagement.MulticommandStatus;

namespace SecureSessionManagement.SecureOperationContexts.OperationContextDataClasses
{
    /// <summary>
    /// Operation context data for CILQ preparation
    /// </summary>
    public class OperationContextDataCLIQPreparation
    {
        /// <summary>
        /// Fields start at safe defaults. _FirmwareInformationSelected stays null until a step
        /// picks one entry from FirmwareInformation.
        /// </summary>
        private AACompanyCodeSO _AACompanyCode = AACompanyCodeSO.NotDefined;
        private MulticommandStatusCLIQPreparation _Status;
        /// <summary>
        /// new uint() is simply 0. The constructor overwrites it anyway.
        /// </summary>
        private uint _SerialNo = new uint();
        private List<byte[]>_CommandSent;
        private int _DownloaderID = 0;
        private bool _ForceDownloadFirmware;
        private bool _EncryptionKeyAlreadyExisted = false;
        /// <summary>
        /// Records whether firmware was downloaded at the start of preparation. It starts false and
        /// is only set by later steps.
        /// </summary>
        private bool _FirmwareDownloadedInitially = false;
        private List<CLIQPreparationFirmwareInformationSO> _FirmwareInformation;
        private bool _BLEEnabled = false;
        private CLIQPreparationFirmwareInformationSO _FirmwareInformationSelected;
        private CLIQPreparationElementTypeSO _ElementType = CLIQPreparationElementTypeSO.NotInitialized;

        private string _ElementMarking="";
        private byte[] _CLIQPreparationKey = new byte[16];

        private string _DownloaderFilename = "";

        private CLIQAPIWaferData _WaferData;
        private byte[] _WaferID;
        private CLIQAPIActiveApplicationType _ActiveApplicationType = CLIQAPIActiveApplicationType.FIRMWAREINVALID;

        /// <summary>
        /// Constructor
        /// </summary>
        public OperationContextDataCLIQPreparation(MulticommandStatusCLIQPreparation status,
            AACompanyCodeSO aaCompanyCode,
            CLIQPreparationElementTypeSO elementType,
            string elementMarking,
            int downloaderID,
            string downloaderFilename,
            List<CLIQPreparationFirmwareInformationSO> firmwareInformation,
            bool forceDownloadFirmware,
            uint serialNo,
            byte[] cliqPreparationKey,
            List<byte[]> commandsSent)
        {
            _Status = status;
            _AACompanyCode = aaCompanyCode;
            _ElementType = elementType;
            _ElementMarking = elementMarking;
            _DownloaderID = downloaderID;
            _DownloaderFilename = downloaderFilename;
            _FirmwareInformation = firmwareInformation;
            _ForceDownloadFirmware = forceDownloadFirmware;
            _SerialNo = serialNo;
            // A null key argument keeps the zeroed 16-byte default, so CLIQPreparationKey is
            // non-null right after construction. A non-null key is kept by reference and may have
            // any length.
            if (cliqPreparationKey != null)
            {
                _CLIQPreparationKey = cliqPreparationKey;
            }
            // The list is kept by reference and may be null. Commands added by the steps therefore
            // also appear in the caller's list.
            _CommandSent = commandsSent;

            //Set defaults and let the rest be updated on the way...
            _WaferData = new CLIQAPIWaferData();
            // The wafer ID buffer is 9 zero bytes until it is read. The setter does not enforce
            // that length.
            _WaferID = new byte[9];
        }


        /// <summary>
        /// Container for the status
        /// </summary>
        public MulticommandStatusCLIQPreparation Status
        {
            get { return _Status; }
            set { _Status = value; }
        }

        /// <summary>
        /// Container for AAKeyAACompanyCode
        /// </summary>
        public AACompanyCodeSO AACompanyCode
        {
            get { return _AACompanyCode; }
            set { _AACompanyCode = value; }
        }

        /// <summary>
        /// Container for ELement type
        /// </summary>
        public CLIQPreparationElementTypeSO ElementType
        {
            get { return _ElementType; }
            set { _ElementType = value; }
        }


        /// <summary>
        /// Container for ELement marking
        /// </summary>
        public string ElementMarking
        {
            get { return _ElementMarking; }
            set { _ElementMarking = value; }
        }

        /// <summary>
        /// Container for SerialNo
        /// </summary>
        public uint SerialNo
        {
            get { return _SerialNo; }
            set { _SerialNo = value; }
        }

        /// <summary>
        /// Container for CLIQPrepartation key
        /// </summary>
        public byte[] CLIQPreparationKey
        {
            get { return _CLIQPreparationKey; }
            set { _CLIQPreparationKey = value; }
        }

        /// <summary>
        /// Container for the commands sent
        /// </summary>
        public List<byte[]> CommandsSent
        {
            get { return _CommandSent; }
            set { _CommandSent = value; }
        }


        /// <summary>
        /// Container for the downloader ID
        /// </summary>
        public int DownloaderID
        {
            get { return _DownloaderID; }
            set { _DownloaderID = value;  }
        }



        /// <summary>
        /// Container for the downloader filename
        /// </summary>
        public string DownloaderFilename
        {
            get { return _DownloaderFilename; }
            set { _DownloaderFilename = value; }
        }

        /// <summary>
        /// Container for the firmwareinformation as read from database
        /// </summary>
        public List<CLIQPreparationFirmwareInformationSO> FirmwareInformation
        {
            get { return _FirmwareInformation; }
            set { _FirmwareInformation = value; }
        }

        /// <summary>
        /// Container for force firmware download
        /// </summary>
        public bool ForceDownloadFirmware
        {
            get { return _ForceDownloadFirmware; }
            set { _ForceDownloadFirmware = value; }
        }

        /// <summary>
        /// Container for the ActiveApplicationType from wafer data
        /// </summary>
        public CLIQAPIActiveApplicationType ActiveApplicationType
        {
            get { return _ActiveApplicationType; }
            set { _ActiveApplicationType = value; }
        }

        /// <summary>
        /// Container for EncryptionKeyAlreadyExists
        /// </summary>
        public bool EncryptionKeyAlreadyExists
        {
            get { return _EncryptionKeyAlreadyExisted; }
            set { _EncryptionKeyAlreadyExisted = value; }
        }


        /// <summary>
        /// Container for FirmwareDownloadedInitially
        /// </summary>
        public bool FirmwareDownloadedInitially
        {
            get { return _FirmwareDownloadedInitially; }
            set { _FirmwareDownloadedInitially = value; }
        }


        /// <summary>
        /// Container for whether BLE is activated in the electronic product (key)
        /// </summary>
        public bool BLEEnabled
        {
            get { return _BLEEnabled; }
            set { _BLEEnabled = value; }
        }

        /// <summary>
        /// Container for the firmware information selected
        /// </summary>
        public CLIQPreparationFirmwareInformationSO FirmwareInformationSelected
        {
            get { return _FirmwareInformationSelected; }
            set { _FirmwareInformationSelected = value; }
        }


        /// <summary>
        /// Container for the wafer data container
        /// </summary>
        public CLIQAPIWaferData WaferData
        {
            get { return _WaferData; }
            set { _WaferData = value; }
        }


        /// <summary>
        /// Container for WaferID
        /// </summary>
        public byte[] WaferID
        {
            get { return _WaferID; }
            set { _WaferID = value; }
        }
    }
}
