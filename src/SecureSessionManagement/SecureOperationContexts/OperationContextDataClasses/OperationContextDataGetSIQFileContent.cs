using CLIQAPIUtils.DataProtection;

namespace SecureSessionManagement.SecureOperationContexts.OperationContextDataClasses
{
    /// <summary>
    /// Specific data for users operation context.
    /// </summary>
    public class OperationContextDataGetSIQFileContent : BasedOnSystemExistenceOperationContext
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public OperationContextDataGetSIQFileContent(string cymenex)
        {
            // The CYMENEX value is stored as given, without any check for null or empty.
            CYMENEX = cymenex;
            // SecretData starts as an empty protected buffer rather than null, so readers can use
            // it before any secret has been loaded. The setter can still replace it, including
            // with null.
            SecretData = new CLIQAPIProtectedBytes(new byte[0]);
        }

        /// <summary>
        /// Container for user secret data.
        /// </summary>
        public CLIQAPIProtectedBytes SecretData { get; set; }
    }
}
