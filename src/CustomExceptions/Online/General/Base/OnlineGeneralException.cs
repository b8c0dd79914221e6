namespace CustomExceptions.Online.General.Base {

    /// <summary>
    /// Base class for custom exceptions
    /// </summary>
    public class OnlineGeneralException : CustomExceptions.Online.Base.OnlineException {
        /// <summary>
        /// New instance of CustomException. Inner exception is required to be passed.
        /// </summary>
        /// <param name="innerException">inner exception for the custom exception</param>
        public OnlineGeneralException(System.Exception innerException)
            : base(innerException) {
        }
    }
}
