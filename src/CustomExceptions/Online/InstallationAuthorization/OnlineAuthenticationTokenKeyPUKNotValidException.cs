namespace CustomExceptions.Online.InstallationAuthorization {
    /// <summary>
    /// Exception control class
    /// </summary>
    public class OnlineAuthenticationTokenKeyPUKNotValidException : CustomExceptions.Online.Authentication.Base.OnlineAuthenticationException {
        /// <summary>
        /// New instance of CustomException
        /// </summary>
        /// <param name="innerException">[optional] inner exception for the custom exception</param>
        public OnlineAuthenticationTokenKeyPUKNotValidException(System.Exception innerException = null)
            : base(innerException) {
        }

    }

}
