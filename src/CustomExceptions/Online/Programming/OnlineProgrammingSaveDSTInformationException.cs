namespace CustomExceptions.Online.Programming {

    /// <summary>
    /// Exception control class
    /// </summary>
    public class OnlineProgrammingSaveDSTInformationException : CustomExceptions.Online.Programming.Base.OnlineProgrammingException {
        /// <summary>
        /// New instance of CustomException
        /// </summary>
        /// <param name="innerException">[optional] inner exception for the custom exception</param>
        public OnlineProgrammingSaveDSTInformationException(System.Exception innerException = null)
            : base(innerException) {
        }

    }

}
