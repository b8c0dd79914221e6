namespace CustomExceptions.Online.Communication {

    /// <summary>
    /// Exception control class
    /// </summary>
    public class OnlineTimeOutCallException : CustomExceptions.Online.Communication.Base.OnlineCommunicationBaseException {
        /// <summary>
        /// New instance of CustomException
        /// </summary>
        /// <param name="innerException">[optional] inner exception for the custom exception</param>
        public OnlineTimeOutCallException(System.Exception innerException = null)
            : base(innerException) {
        }

    }

}
