namespace CustomExceptions.Online.ExternalSecurityProviders {

    /// <summary>
    /// Exception control class
    /// </summary>
    public class OnlineExternalSecurityProviderEncryptException : CustomExceptions.Online.ExternalSecurityProviders.Base.OnlineExternalSecurityProviderException {
        /// <summary>
        /// New instance of CustomException
        /// </summary>
        /// <param name="innerException">[optional] inner exception for the custom exception</param>
        public OnlineExternalSecurityProviderEncryptException(System.Exception innerException = null)
            : base(innerException) {
        }

        /// <summary>
        /// New instance of CustomException
        /// </summary>
        /// <param name="errorCode">ErrorCode code</param>
        /// <param name="innerException">[optional] inner exception for the custom exception</param>
        public OnlineExternalSecurityProviderEncryptException(int errorCode, System.Exception innerException = null)
            : base(errorCode, innerException) {
        }
    }

}
