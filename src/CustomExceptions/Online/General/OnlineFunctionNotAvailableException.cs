namespace CustomExceptions.Online.General {

    /// <summary>
    /// Exception control class
    /// </summary>
    public class OnlineFunctionNotAvailableException : CustomExceptions.Online.General.Base.OnlineGeneralException {

        //Atributos 
        private string _FunctionName = "";


        /// <summary>
        /// New instance of CustomException
        /// </summary>
        /// <param name="functionName">Function that cannot be executed</param>
        /// <param name="innerException">[optional] inner exception for the custom exception</param>
        public OnlineFunctionNotAvailableException(string functionName, System.Exception innerException = null)
            : base(innerException) {

            // Every constructor requires a function name, but null or empty is accepted and
            // stored.
            this._FunctionName = functionName;
        }

        /// <summary>
        /// Gets not available function
        /// </summary>
        public string FunctionName {
            get {
                return this._FunctionName;
            }
        }

        /// <summary>
        /// Converts current object to String
        /// </summary>
        /// <returns>Returns a String with data from current object</returns>
        public override string ToString() {

            ExceptionData exceptionData = new ExceptionData(this);
            // The name is written only when it is not null or empty. For example, "Export" adds
            // "FunctionName = Export".
            if (!string.IsNullOrEmpty(this.FunctionName)) {
                exceptionData.AddCustomData("FunctionName = " + this.FunctionName);
            }

            return exceptionData.ToString();
        }
    }

}
