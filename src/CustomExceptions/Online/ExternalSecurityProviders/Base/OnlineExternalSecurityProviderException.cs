namespace CustomExceptions.Online.ExternalSecurityProviders.Base {
    /// <summary>
    /// Base class for custom exceptions
    /// </summary>
    public class OnlineExternalSecurityProviderException : CustomExceptions.Online.Base.OnlineException {

        //Attributes
        private int _ErrorCode = int.MinValue;

        /// <summary>
        /// New instance of CustomException. Inner exception is required to be passed.
        /// </summary>
        /// <param name="innerException">inner exception for the custom exception</param>
        public OnlineExternalSecurityProviderException(System.Exception innerException)
            : base(innerException) {
        }


        /// <summary>
        /// New instance of CustomException
        /// </summary>
        /// <param name="errorCode">ErrorCode code</param>
        /// <param name="innerException">inner exception for the custom exception</param>
        public OnlineExternalSecurityProviderException(int errorCode, System.Exception innerException)
            : base(innerException) {

            // Only this constructor sets the code. The constructor taking just the inner exception
            // leaves it at the int.MinValue marker.
            this._ErrorCode = errorCode;
        }


        /// <summary>
        /// Gets the error code
        /// </summary>
        public int ErrorCode {
            get {
                return this._ErrorCode;
            }
        }

        /// <summary>
        /// Converts current object to String
        /// </summary>
        /// <returns>Returns a String with data from current object</returns>
        public override string ToString() {

            ExceptionData exceptionData = new ExceptionData(this);

            // The code is added only when it is not int.MinValue. For example, -5 adds "Error Code
            // = -5", and int.MinValue adds nothing.
            if (this.ErrorCode != int.MinValue) {
                exceptionData.AddCustomData("Error Code = " + this.ErrorCode.ToString());
            }

            return exceptionData.ToString();
        }
    }
}
