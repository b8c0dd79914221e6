namespace CustomExceptions.Online.Enrolment {

    /// <summary>
    /// Exception control class
    /// </summary>
    public class OnlineEnrolmentAddingException : CustomExceptions.Online.Enrolment.Base.OnlineEnrolmentException {
        /// <summary>
        /// New instance of CustomException
        /// </summary>
        /// <param name="innerException">[optional] inner exception for the custom exception</param>
        public OnlineEnrolmentAddingException(System.Exception innerException = null)
            : base(innerException) {
        }

    }

}
