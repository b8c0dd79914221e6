namespace CustomExceptions.Online.Programming {

    /// <summary>
    /// Exception control class
    /// </summary>
    public class OnlineProgrammingIdentityReadAfterProgrammingIsNotExpectedException : CustomExceptions.Online.Programming.Base.OnlineProgrammingException {
        /// <summary>
        /// New instance of CustomException
        /// </summary>
        /// <param name="innerException">[optional] inner exception for the custom exception</param>
        public OnlineProgrammingIdentityReadAfterProgrammingIsNotExpectedException(System.Exception innerException = null)
            : base(innerException) {
        }

    }

}
