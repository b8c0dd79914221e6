namespace CustomExceptions.Online.Edit {

    /// <summary>
    /// Exception control class
    /// </summary>
    public class OnlineEditRecordOutOfDateException : CustomExceptions.Online.Edit.Base.OnlineEditException {
        //Atributos 
        private string _Category = "";


        /// <summary>
        /// New instance of CustomException
        /// </summary>
        /// <param name="innerException">[optional] inner exception for the custom exception</param>
        public OnlineEditRecordOutOfDateException(System.Exception innerException = null)
            : base(innerException) {

        }

        /// <summary>
        /// New instance of CustomException
        /// </summary>
        /// <param name="category">[optional] Category of error</param>
        /// <param name="innerException">[optional] inner exception for the custom exception</param>
        public OnlineEditRecordOutOfDateException(string category, System.Exception innerException = null)
            : base(innerException) {
            // A null category is stored as given, and ToString then adds nothing.
            this._Category = category;
        }


        /// <summary>
        /// Gets the category of conflict
        /// </summary>
        public string Category {
            get {
                return this._Category;
            }
        }

        /// <summary>
        /// Converts current object to String
        /// </summary>
        /// <returns>Returns a String with data from current object</returns>
        public override string ToString() {

            ExceptionData exceptionData = new ExceptionData(this);
            // A category is written only when it is neither null nor empty.
            if (!string.IsNullOrEmpty(Category)) {
                exceptionData.AddCustomData("Category = " + this.Category.ToString());
            }

            return exceptionData.ToString();
        }
    }
}
