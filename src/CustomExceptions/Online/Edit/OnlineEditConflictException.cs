namespace CustomExceptions.Online.Edit {

    /// <summary>
    /// Exception control class
    /// </summary>
    public class OnlineEditConflictException : CustomExceptions.Online.Edit.Base.OnlineEditException {

        //Atributos 
        private string _Category = "";
        /// <summary>
        /// -255 marks a field identifier that was never supplied. An idField of -255 passed to the
        /// constructor is therefore treated as absent.
        /// </summary>
        private int _IDField = -255;



        /// <summary>
        /// New instance of CustomException
        /// </summary>
        /// <param name="innerException">[optional] inner exception for the custom exception</param>
        public OnlineEditConflictException(System.Exception innerException = null)
            : base(innerException) {

        }

        /// <summary>
        /// New instance of CustomException
        /// </summary>
        /// <param name="category">[optional] Category of error</param>
        /// <param name="innerException">[optional] inner exception for the custom exception</param>
        public OnlineEditConflictException(string category, System.Exception innerException = null)
            : base(innerException) {
            // This constructor leaves IDField at -255, so only the category can appear in
            // ToString.
            this._Category = category;
        }

        /// <summary>
        /// New instance of CustomException
        /// </summary>
        /// <param name="category">[optional] Category of error</param>
        /// <param name="idField">[optional] Identifier of the field associated with the conflict's error</param>
        /// <param name="innerException">[optional] inner exception for the custom exception</param>
        public OnlineEditConflictException(string category, int idField, System.Exception innerException = null)
            : base(innerException) {
            // A null category is stored as given; ToString skips both null and empty.
            this._Category = category;
            this._IDField = idField;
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
        /// Gets the identifier of the field associated with the conflict's error
        /// </summary>
        public int IDField {
            get {
                return this._IDField;
            }
        }

        /// <summary>
        /// Converts current object to String
        /// </summary>
        /// <returns>Returns a String with data from current object</returns>
        public override string ToString() {

            ExceptionData exceptionData = new ExceptionData(this);
            // The category and the field are checked separately. For example, ("Users", 5) adds
            // "Category = Users" and "IDField = 5", and (null, 5) adds only the field.
            if (!string.IsNullOrEmpty(Category)) {
                exceptionData.AddCustomData("Category = " + this.Category);
            }

            if (IDField != -255) {
                exceptionData.AddCustomData("IDField = " + this._IDField.ToString());
            }

            return exceptionData.ToString();
        }
    }
}
