namespace CustomExceptions.Online.OnlineSession.Base {

    /// <summary>
    /// Base class for custom exceptions
    /// </summary>
    public class OnlineSessionException : CustomExceptions.Online.Base.OnlineException {
        /// <summary>
        /// New instance of CustomException. Inner exception is required to be passed.
        /// </summary>
        /// <param name="innerException">inner exception for the custom exception</param>
        public OnlineSessionException(System.Exception innerException)
            : base(innerException) {
        }
    }
}
