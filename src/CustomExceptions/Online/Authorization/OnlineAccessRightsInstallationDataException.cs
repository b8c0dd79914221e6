namespace CustomExceptions.Online.Authorization {

    /// <summary>
    /// Exception control class
    /// </summary>
    public class OnlineAccessRightsInstallationDataException : CustomExceptions.Online.Authorization.Base.OnlineAccessRightsException {
        /// <summary>
        /// New instance of CustomException
        /// </summary>
        /// <param name="innerException">[optional] inner exception for the custom exception</param>
        public OnlineAccessRightsInstallationDataException(System.Exception innerException = null)
            : base(innerException) {
        }

    }

}
