using OnlineSOs.Enumerations.UserAuthentication;

namespace SecureSessionManagement.SecureOperationContexts.OperationContextDataClasses
{
    /// <summary>
    /// Specific data for operation context for authenticating token key.
    /// </summary>
    public class OperationContextDataAuthenticateTokenKey
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public OperationContextDataAuthenticateTokenKey(AuthenticateTokenKeySubOperation subOperation, byte[] subData)
        {
            SubOperation = subOperation;
            // The payload array is kept by reference and may be null.
            SubData = subData;
        }

        /// <summary>
        /// Container for sub operation.
        /// </summary>
        public AuthenticateTokenKeySubOperation SubOperation { get; set; }

        /// <summary>
        /// Container for sub data.
        /// </summary>
        public byte[] SubData { get; set; }
    }
}
