namespace CustomExceptions.Online.General {

    /// <summary>
    /// Exception control class
    /// </summary>
    public class OnlineSetURLParameterException : CustomExceptions.Online.General.Base.OnlineGeneralException {
        /// <summary>
        /// New instance of CustomException
        /// </summary>
        /// <param name="innerException">[optional] inner exception for the custom exception</param>
        public OnlineSetURLParameterException(System.Exception innerException = null)
            : base(innerException) {
        }

    }

}
