namespace CustomExceptions.Online.Communication {

    /// <summary>
    /// Exception control class
    /// </summary>
    public class OnlineProtocolException : CustomExceptions.Online.Communication.Base.OnlineCommunicationBaseException {

        //Atributos 
        private string _Message = "";

        /// <summary>
        /// New instance of CustomException
        /// </summary>
        /// <param name="message">Message that specifies a detailed warning about what has happened</param>
        /// <param name="innerException">[optional] inner exception for the custom exception</param>
        public OnlineProtocolException(string message, System.Exception innerException = null)
            : base(innerException) {

            // Message is overridden to return this field, so the base exception message is not
            // used and a null argument gives a null Message.
            this._Message = message;
        }

        /// <summary>
        /// Gets a message that specifies a detailed warning about what has happened
        /// </summary>
        public override string Message {
            get {
                return this._Message;
            }
        }

        /// <summary>
        /// Converts current object to String
        /// </summary>
        /// <returns>Returns a String with data from current object</returns>
        public override string ToString() {

            ExceptionData exceptionData = new ExceptionData(this);
            // The message is added only when it is not null or empty; otherwise the text holds
            // just the base data.
            if (!string.IsNullOrEmpty(this.Message)) {
                exceptionData.AddCustomData("Message = " + this.Message);
            }

            return exceptionData.ToString();
        }
    }

}
