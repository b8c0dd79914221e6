using CLIQAPIUtils.DataProtection;

namespace SecureSessionManagement.SecureOperationContexts.OperationContextDataClasses
{
    /// <summary>
    /// Specific data for operation context for opening a reseller system by the factory.
    /// </summary>
    public class OperationContextDataOpenResellerSystemByFactory
    {
        private string _CYMENEX = "";
        private int _IDInstallation;
        private int _IDSystem;

        /// <summary>
        /// Constructor
        /// </summary>
        public OperationContextDataOpenResellerSystemByFactory(string cymenex, int idInstallation, int idSystem)
        {
            // cymenex is stored as given, so a null argument replaces the empty-string default.
            _CYMENEX = cymenex;
            _IDInstallation = idInstallation;
            _IDSystem = idSystem;
        }

        /// <summary>
        /// Container for CYMENEX
        /// </summary>
        public string CYMENEX
        {
            get { return _CYMENEX; }
        }

        /// <summary>
        /// Container for IDInstallation
        /// </summary>
        public int IDInstallation
        {
            get { return _IDInstallation; }
        }

        /// <summary>
        /// Container for IDSystem
        /// </summary>
        public int IDSystem
        {
            get { return _IDSystem; }
        }
    }
}
