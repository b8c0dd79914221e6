namespace CustomExceptions.Online.Programming.Base {

    /// <summary>
    /// Base class for custom exceptions
    /// </summary>
    public class OnlineProgrammingException : CustomExceptions.Online.Base.OnlineException {
        /// <summary>
        /// New instance of CustomException. Inner exception is required to be passed.
        /// </summary>
        /// <param name="innerException">inner exception for the custom exception</param>
        public OnlineProgrammingException(System.Exception innerException)
            : base(innerException) {
        }
    }
}
