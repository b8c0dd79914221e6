namespace CustomExceptions.Online.Programming {

    /// <summary>
    /// Exception control class
    /// </summary>
    public class OnlineProgrammingErrorSettingBLEException : CustomExceptions.Online.Programming.Base.OnlineProgrammingException {
        /// <summary>
        /// New instance of CustomException
        /// </summary>
        /// <param name="innerException">[optional] inner exception for the custom exception</param>
        public OnlineProgrammingErrorSettingBLEException(System.Exception innerException = null)
            : base(innerException) {
        }

    }

}
