namespace CustomExceptions.Online.PINCode {

    /// <summary>
    /// Exception control class
    /// </summary>
    public class OnlinePINCodeAuthenticationCannotBeAuthenticatedException : CustomExceptions.Online.PINCode.Base.OnlinePINCodeAuthenticationException {
        /// <summary>
        /// New instance of CustomException
        /// </summary>
        /// <param name="innerException">[optional] inner exception for the custom exception</param>
        public OnlinePINCodeAuthenticationCannotBeAuthenticatedException(System.Exception innerException = null)
            : base(innerException) {
        }

    }

}
