namespace CustomExceptions.Online.OnlineSession {

    /// <summary>
    /// Exception control class
    /// </summary>
    public class OnlineSessionMasterAAKeyReplacementTimeExpiredException : CustomExceptions.Online.OnlineSession.Base.OnlineSessionException {
        /// <summary>
        /// New instance of CustomException
        /// </summary>
        /// <param name="innerException">[optional] inner exception for the custom exception</param>
        public OnlineSessionMasterAAKeyReplacementTimeExpiredException(System.Exception innerException = null)
            : base(innerException) {
        }

    }

}
