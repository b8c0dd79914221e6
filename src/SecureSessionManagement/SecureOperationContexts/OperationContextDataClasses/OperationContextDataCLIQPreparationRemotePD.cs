/*
 * Holds the mutable state of one CLIQ remote PD preparation: the caller's status object, company
 * code, element type and marking, the chosen bootloader and firmware (database id, filename,
 * version), and values filled in later such as serial number, MAC address, preparation key,
 * commands sent, versions reported by the remote and three progress flags. The constructor sets
 * only the first group; everything else keeps its field default until a setter writes it. Every
 * property is a plain get/set over its backing field with no validation or locking, so callers
 * read and replace the stored references directly.
 */
using CLIQAPI.Types.RemotePD;
using OnlineSOs.CLIQPreparationTypes;
using OnlineSOs.Entities.SubEntities.CLIQ.ElectronicProducts;
using OnlineSOs.Enumerations.General;
using System.Collections.Generic;
using SecureSessionManagement.MulticommandStatus;

namespace SecureSessionManagement.SecureOperationContexts.OperationContextDataClasses
{
    /// <summary>
    /// Operation context data for CILQ preparation
    /// </summary>
    public class OperationContextDataCLIQPreparationRemotePD
    {
        private AACompanyCodeSO _AACompanyCode = AACompanyCodeSO.NotDefined;
        private MulticommandStatusCLIQPreparationRemotePD _Status;
        /// <summary>
        /// The constructor takes neither a serial number nor a MAC address, so both read as empty
        /// strings, not null, until their setters run.
        /// </summary>
        private string _SerialNo  = "";
        private string _MACAddress = "";
        /// <summary>
        /// A fresh 16-byte array per instance; the constructor has no key parameter, so this array
        /// stays in place until CLIQPreparationKey is assigned.
        /// </summary>
        private byte[] _CLIQPreparationKey = new byte[16];
        /// <summary>
        /// Has no initializer and is not set by the constructor, so CommandsSent returns null until
        /// a list is assigned; callers must assign one before adding to it.
        /// </summary>
        private List<byte[]> _CommandSent;
        private int _BootloaderID = 0;
        private int _FirmwareID = 0;
        /// <summary>
        /// Starts false but is always overwritten by the constructor's forceDownloadFirmware
        /// argument.
        /// </summary>
        private bool _ForceDownloadFirmware= false;
        /// <summary>
        /// Not set by the constructor, so EncryptionKeyAlreadyExists reads false until its setter
        /// runs.
        /// </summary>
        private bool _EncryptionKeyAlreadyExisted = false;
        private CLIQPreparationElementTypeSO _ElementType = CLIQPreparationElementTypeSO.NotInitialized;

        private string _ElementMarking="";
        private string _BootloaderFilename="";
        /// <summary>
        /// This default instance is always replaced in the constructor by the bootloaderVersion
        /// argument, so a null argument leaves BootloaderVersion null; _FirmwareVersion behaves the
        /// same with firmwareVerison.
        /// </summary>
        private ElectronicProductVersionSO _BootloaderVersion = new ElectronicProductVersionSO();
         
        private string _FirmwareFilename="";
        private ElectronicProductVersionSO _FirmwareVersion = new ElectronicProductVersionSO();

        /// <summary>
        /// Both remote PD version structures start as new instances and change only through their
        /// setters, so a reader gets a default-constructed value, never null, until one is
        /// assigned.
        /// </summary>
        private CLIQAPIRemotePDVersion _RemotePDVersion = new CLIQAPIRemotePDVersion();
        private CLIQAPIRemotePDBootloaderVersion _RemotePDBootloaderVersion = new CLIQAPIRemotePDBootloaderVersion();

        /// <summary>
        /// These three flags start false and nothing in this class changes them; only their setters
        /// do.
        /// </summary>
        private bool _FirmwareNeedsToBeUpdated = false;
        private bool _BootloaderNeedsToBeUpdated = false;
        private bool _AlreadyWipedBecauseOfFirmwareOrBootloader = false;


        /// <summary>
        /// Constructor
        /// </summary>
        public OperationContextDataCLIQPreparationRemotePD(MulticommandStatusCLIQPreparationRemotePD status,
            AACompanyCodeSO aaCompanyCode,
            CLIQPreparationElementTypeSO elementType,
            string elementMarking,
            int bootloaderID,
            string bootloaderFilename,
            ElectronicProductVersionSO bootloaderVersion,
            int firmwareID,
            string firmwareFilename,
            ElectronicProductVersionSO firmwareVerison,
            bool forceDownloadFirmware)
        {
            // Each argument is stored as given, with no null or range checks, overwriting the
            // field initializers; a null filename or marking therefore replaces the empty-string
            // default.
            _Status = status;
            _AACompanyCode = aaCompanyCode;
            _ElementType = elementType;
            _BootloaderID = bootloaderID;
            _BootloaderFilename = bootloaderFilename;
            _BootloaderVersion = bootloaderVersion;
            _FirmwareID = firmwareID;
            _FirmwareFilename = firmwareFilename;
            _FirmwareVersion = firmwareVerison;
            _ForceDownloadFirmware = forceDownloadFirmware;
            _ElementMarking = elementMarking;
            
        }


        /// <summary>
        /// Container for the status
        /// </summary>
        public MulticommandStatusCLIQPreparationRemotePD Status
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
        /// Container for SerialNo
        /// </summary>
        public string SerialNo
        {
            get { return _SerialNo; }
            // Kept as text here, while the firmware preparation context stores its serial number
            // as a uint.
            set { _SerialNo = value; }
        }

        /// <summary>
        /// Container for MAC address of remote, as received from device
        /// </summary>
        public string MACAddress
        {
            get { return _MACAddress; }
            set { _MACAddress = value; }
        }

        /// <summary>
        /// Container for CLIQPrepartation key
        /// </summary>
        public byte[] CLIQPreparationKey
        {
            get { return _CLIQPreparationKey; }
            // The setter stores the reference with no length check, so the 16-byte size of the
            // default array is not enforced once a new array is assigned.
            set { _CLIQPreparationKey = value; }
        }

        /// <summary>
        /// Container for the commands sent
        /// </summary>
        public List<byte[]> CommandsSent
        {
            // The getter returns the stored list itself, so items added through it change this
            // context's state directly.
            get { return _CommandSent; }
            set { _CommandSent = value; }
        }


        /// <summary>
        /// Container for the bootloader ID
        /// </summary>
        public int BootloaderID
        {
            get { return _BootloaderID; }
            set { _BootloaderID = value;  }
        }



        /// <summary>
        /// Container for the bootloader filename
        /// </summary>
        public string BootloaderFilename
        {
            get { return _BootloaderFilename; }
            set { _BootloaderFilename = value; }
        }

        /// <summary>
        /// Container for BootloaderVersion
        /// </summary>
        public ElectronicProductVersionSO BootloaderVersion
        {
            get { return _BootloaderVersion; }
            set { _BootloaderVersion = value; }
        }



        /// <summary>
        /// Container for the firmware ID
        /// </summary>
        public int FirmwareID
        {
            get { return _FirmwareID; }
            set { _FirmwareID = value; }
        }


        /// <summary>
        /// Container for the firmware filename
        /// </summary>
        public string FirmwareFilename
        {
            get { return _FirmwareFilename; }
            set {  _FirmwareFilename = value; }
        }

        /// <summary>
        /// Container for FirmwareVersion
        /// </summary>
        public ElectronicProductVersionSO FirmwareVersion
        {
            get { return _FirmwareVersion; }
            set { _FirmwareVersion = value; }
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
        /// Container for EncryptionKeyAlreadyExists
        /// </summary>
        public bool EncryptionKeyAlreadyExists
        {
            get { return _EncryptionKeyAlreadyExisted; }
            set { _EncryptionKeyAlreadyExisted = value; }
        }

        /// <summary>
        /// Container for CLIQPreparationRemotePD Version structure
        /// </summary>
        public CLIQAPIRemotePDVersion RemotePDVersion
        {
            get { return _RemotePDVersion; }
            set { _RemotePDVersion = value; }
        }

        /// <summary>
        /// Container for the remote PD bootloader version structure; reads as a default-constructed
        /// instance until assigned.
        /// </summary>
        public CLIQAPIRemotePDBootloaderVersion RemotePDBootloaderVersion
        {
            get { return _RemotePDBootloaderVersion; }
            set {  _RemotePDBootloaderVersion = value; }
        }

        /// <summary>
        /// Container for ElementMarking
        /// </summary>
        public string ElementMarking
        {
            get { return _ElementMarking; }
            set { _ElementMarking = value; }
        }

        /// <summary>
        /// Container for FirmwareNeedsToBeUpdated
        /// </summary>
        public bool FirmwareNeedsToBeUpdated
        {
            get { return _FirmwareNeedsToBeUpdated; }
            // No logic here ties this flag to FirmwareVersion or RemotePDVersion; it holds only
            // what a caller last set.
            set { _FirmwareNeedsToBeUpdated = value; }
        }

        /// <summary>
        /// Container for BootloaderNeedsToBeUpadted
        /// </summary>
        public bool BootloaderNeedsToBeUpdated
        {
            get { return _BootloaderNeedsToBeUpdated; }
            set { _BootloaderNeedsToBeUpdated = value; }
        }

        /// <summary>
        /// Container for AlreadyWipedBecauseOfFirmwareOrBootloader
        /// </summary>
        public bool AlreadyWipedBecauseOfFirmwareOrBootloader
        {
            get { return _AlreadyWipedBecauseOfFirmwareOrBootloader; }
            // Like the two update flags, this holds whatever the caller last wrote, starting from
            // false.
            set { _AlreadyWipedBecauseOfFirmwareOrBootloader = value; }
        }
    }
}
