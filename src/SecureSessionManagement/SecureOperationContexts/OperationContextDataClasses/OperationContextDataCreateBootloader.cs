using OnlineSOs.Enumerations.Bootloaders;
using OnlineSOs.Enumerations.General;

namespace SecureSessionManagement.SecureOperationContexts.OperationContextDataClasses
{

    /// <summary>
    /// Specific data for operation context for bootloader creation.
    /// </summary>
    public class OperationContextDataCreateBootloader
    {
        /// <summary>
        /// The defaults, such as Undefined type, empty strings, an empty binary and Active true,
        /// only apply until the constructor runs, because the constructor assigns every field. Null
        /// arguments therefore replace them.
        /// </summary>
        private OnlineSOs.Enumerations.Bootloaders.BootloaderSOType _BootloaderType = BootloaderSOType.Undefined;
        private AACompanyCodeSO _AACompany;
        private int _IDBootloader;
        private string _Name = "";
        private int _MajorVersion;
        private int _MinorVersion;
        private int _VersionStamp;
        private string _FileName = "";
        private byte[] _BinaryData = new byte[0];
        private int _BinaryLength = 0;
        private bool _Active = true;
        private string _Notes = "";

        /// <summary>
        /// Constructor
        /// </summary>
        public OperationContextDataCreateBootloader(BootloaderSOType bootloaderType, 
            AACompanyCodeSO aaCompany, 
            int idBootloader, 
            string name, 
            int majorVersion, 
            int minorVersion, 
            int versionStamp, 
            string filename, 
            byte[] binaryData, 
            bool active, 
            string notes)
        {
            _BootloaderType = bootloaderType;
            _AACompany = aaCompany;
            _IDBootloader = idBootloader;
            _Name = name;
            _MajorVersion = majorVersion;
            _MinorVersion = minorVersion;
            _VersionStamp = versionStamp;
            _FileName = filename;
            // The binary is kept by reference, not copied. Changing the caller's array afterwards
            // changes the data stored here.
            _BinaryData = binaryData;
            _Active = active;
            _Notes = notes;
            // BinaryLength always starts at 0 rather than the length of binaryData. A later step
            // must set it through the setter.
            _BinaryLength = 0;
        }

        /// <summary>
        /// Container for BootloaderType
        /// </summary>
        public BootloaderSOType BootloaderType
        {
            get { return _BootloaderType; }
        }

        /// <summary>
        /// Container for AAKeyAACompanyCode
        /// </summary>
        public AACompanyCodeSO AACompany
        {
            get { return _AACompany; }
        }

        /// <summary>
        /// Container for IDBootloader
        /// </summary>
        public int IDBootloader
        {
            get { return _IDBootloader; }
        }

        /// <summary>
        /// Container for Name
        /// </summary>
        public string Name
        {
            get { return _Name; }
        }

        /// <summary>
        /// Container for MajorVersion
        /// </summary>
        public int MajorVersion
        {
            get { return _MajorVersion; }
        }

        /// <summary>
        /// Container for MinorVersion
        /// </summary>
        public int MinorVersion
        {
            get { return _MinorVersion; }
        }

        /// <summary>
        /// Container for VersionStamp
        /// </summary>
        public int VersionStamp
        {
            get { return _VersionStamp; }
        }

        /// <summary>
        /// Container for Filename
        /// </summary>
        public string Filename
        {
            get { return _FileName; }
        }

        /// <summary>
        /// Container for BinaryData
        /// </summary>
        public byte[] BinaryData
        {
            get { return _BinaryData; }
        }

        /// <summary>
        /// Container for BinaryLength
        /// </summary>
        public int BinaryLength
        {
            get { return _BinaryLength; }
            set { _BinaryLength = value; }
        }

        /// <summary>
        /// Container for Notes
        /// </summary>
        public string  Notes
        {
            get { return _Notes; }
        }

        /// <summary>
        /// Container for Active
        /// </summary>
        public bool  Active
        {
            get { return _Active; }
        }
    }
}
