namespace CustomExceptions.Online.Authorization.Base {

    /// <summary>
    /// Base class for AccessRights Exceptions
    /// </summary>
    public class OnlineAccessRightsException : CustomExceptions.Online.Base.OnlineException {
        /// <summary>
        /// New instance of CustomException. Inner exception is required to be passed.
        /// </summary>
        /// <param name="innerException">inner exception for the custom exception</param>
        public OnlineAccessRightsException(System.Exception innerException)
            : base(innerException) {
        }
    }

}
