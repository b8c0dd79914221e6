namespace CustomExceptions.Online.ExternalSecurityProviders {

    /// <summary>
    /// Exception control class
    /// </summary>
    public class OnlineExternalSecurityProviderUnknownException : CustomExceptions.Online.ExternalSecurityProviders.Base.OnlineExternalSecurityProviderException {
        /// <summary>
        /// New instance of CustomException
        /// </summary>
        /// <param name="innerException">[optional] inner exception for the custom exception</param>
        public OnlineExternalSecurityProviderUnknownException(System.Exception innerException = null)
            : base(innerException) {
        }

        /// <summary>
        /// New instance of CustomException
        /// </summary>
        /// <param name="errorCode">ErrorCode code</param>
        /// <param name="innerException">[optional] inner exception for the custom exception</param>
        public OnlineExternalSecurityProviderUnknownException(int errorCode, System.Exception innerException = null)
            : base(errorCode, innerException) {
        }
    }

}
