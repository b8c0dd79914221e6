namespace CustomExceptions.Online.OnlineSession {

    /// <summary>
    /// Exception control class
    /// </summary>
    public class OnlineSessionGenerateSessionInformationException : CustomExceptions.Online.OnlineSession.Base.OnlineSessionException {
        /// <summary>
        /// New instance of CustomException
        /// </summary>
        /// <param name="innerException">[optional] inner exception for the custom exception</param>
        public OnlineSessionGenerateSessionInformationException(System.Exception innerException = null)
            : base(innerException) {
        }

    }

}
