using OnlineSOs.Enumerations.General;

namespace SecureSessionManagement.SecureOperationContexts.OperationContextDataClasses
{
    /// <summary>
    /// Specific data for operation context for bootloader deletion.
    /// </summary>
    public class OperationContextDataDeleteBootloader
    {
        private int _IDBootloader;
        private AACompanyCodeSO _AACompany;
        private byte[] _BinaryData = new byte[0];
        
        /// <summary>
        /// Constructor
        /// </summary>
        public OperationContextDataDeleteBootloader(AACompanyCodeSO aaCompany, 
            int idBootloader)
        {
            _AACompany = aaCompany;
            _IDBootloader = idBootloader;
        }

        /// <summary>
        /// Container for IDBootloader
        /// </summary>
        public int IDBootloader
        {
            get { return _IDBootloader; }
        }

        /// <summary>
        /// Container for AAKeyAACompanyCode
        /// </summary>
        public AACompanyCodeSO AACompany
        {
            get { return _AACompany; }
        }

        /// <summary>
        /// Container for BinaryData
        /// </summary>
        public byte[] BinaryData
        {
            get { return _BinaryData; }
            set { _BinaryData = value; }
        }
    }
}
