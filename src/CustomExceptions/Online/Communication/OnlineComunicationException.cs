namespace CustomExceptions.Online.Communication {

    /// <summary>
    /// Exception control class
    /// </summary>
    public class OnlineComunicationException : CustomExceptions.Online.Communication.Base.OnlineCommunicationBaseException {
        /// <summary>
        /// New instance of CustomException
        /// </summary>
        /// <param name="innerException">[optional] inner exception for the custom exception</param>
        public OnlineComunicationException(System.Exception innerException = null)
            : base(innerException) {
        }

    }

}
