namespace CustomExceptions.Online.OnlineSession {

    /// <summary>
    /// Exception control class
    /// </summary>
    public class OnlineSessionAccessTokenExpiredException : CustomExceptions.Online.OnlineSession.Base.OnlineSessionException {
        /// <summary>
        /// New instance of CustomException
        /// </summary>
        /// <param name="innerException">[optional] inner exception for the custom exception</param>
        public OnlineSessionAccessTokenExpiredException(System.Exception innerException = null)
            : base(innerException) {
        }

    }

}
