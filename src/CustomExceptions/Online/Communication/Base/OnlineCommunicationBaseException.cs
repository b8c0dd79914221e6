namespace CustomExceptions.Online.Communication.Base {

    /// <summary>
    /// Base class for Communication Exceptions
    /// </summary> 
    public class OnlineCommunicationBaseException : CustomExceptions.Online.Base.OnlineException {
        /// <summary>
        /// New instance of CustomException. Inner exception is required to be passed.
        /// </summary>
        /// <param name="innerException">inner exception for the custom exception</param>
        public OnlineCommunicationBaseException(System.Exception innerException)
            : base(innerException) {
        }
    }

}
