namespace CustomExceptions.Online.Programming {

    /// <summary>
    /// Exception control class
    /// </summary>
    public class OnlineProgrammingMarkingAlreadyExistsException : CustomExceptions.Online.Programming.Base.OnlineProgrammingException {
        /// <summary>
        /// New instance of CustomException
        /// </summary>
        /// <param name="innerException">[optional] inner exception for the custom exception</param>
        public OnlineProgrammingMarkingAlreadyExistsException(System.Exception innerException = null)
            : base(innerException) {
        }

    }

}
