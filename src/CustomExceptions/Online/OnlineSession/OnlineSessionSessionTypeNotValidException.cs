namespace CustomExceptions.Online.OnlineSession {

    /// <summary>
    /// Exception control class
    /// </summary>
    public class OnlineSessionSessionTypeNotValidException : CustomExceptions.Online.OnlineSession.Base.OnlineSessionException {

        //Attributes
        private byte _SessionType = 255;



        /// <summary>
        /// New instance of CustomException
        /// </summary>
        /// <param name="innerException">[optional] inner exception for the custom exception</param>
        public OnlineSessionSessionTypeNotValidException(System.Exception innerException = null)
            : base(innerException) {

        }

        /// <summary>
        /// New instance of CustomException
        /// </summary>
        /// <param name="sessionType">Session Type that is not correct</param>
        /// <param name="innerException">[optional] inner exception for the custom exception</param>
        public OnlineSessionSessionTypeNotValidException(byte sessionType, System.Exception innerException = null)
            : base(innerException) {

            // 255 is the marker for "not supplied", so a real session type of 255 gives the same
            // text as the parameterless constructor.
            this._SessionType = sessionType;
        }


        /// <summary>
        /// Gets incorrect session type
        /// </summary>
        public byte SessionType {
            get {
                return this._SessionType;
            }
        }

        /// <summary>
        /// Converts current object to string
        /// </summary>
        /// <returns>Returns a string with all data from current object</returns>
        public override string ToString() {

            ExceptionData exceptionData = new ExceptionData(this);

            // The session type is added only when it differs from the 255 marker. For example, 3
            // adds "SessionType = 3".
            if (this.SessionType != 255) {
                exceptionData.AddCustomData("SessionType = " + this.SessionType.ToString());
            }

            return exceptionData.ToString();


        }
    }

}
