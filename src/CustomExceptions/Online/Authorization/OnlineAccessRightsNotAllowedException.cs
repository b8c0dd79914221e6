namespace CustomExceptions.Online.Authorization {
    /// <summary>
    /// Exception control class
    /// </summary>
    public class OnlineAccessRightsNotAllowedException : CustomExceptions.Online.Authorization.Base.OnlineAccessRightsException {

        //Atributos 
        private OnlineSOs.Enumerations.UserRights.UserRightSOItemType _Right = OnlineSOs.Enumerations.UserRights.UserRightSOItemType.None;



        /// <summary>
        /// New instance of CustomException
        /// </summary>
        /// <param name="innerException">[optional] inner exception for the custom exception</param>
        public OnlineAccessRightsNotAllowedException(System.Exception innerException = null)
            : base(innerException) {

        }

        /// <summary>
        /// New instance of CustomException
        /// </summary>
        /// <param name="right">Right that is not allowed</param>
        /// <param name="innerException">[optional] inner exception for the custom exception</param>
        public OnlineAccessRightsNotAllowedException(OnlineSOs.Enumerations.UserRights.UserRightSOItemType right,
            System.Exception innerException = null)
            : base(innerException) {

            // Passing None gives the same text as the parameterless constructor.
            this._Right = right;
        }

        /// <summary>
        /// Gets the right that is not allowed
        /// </summary>
        public OnlineSOs.Enumerations.UserRights.UserRightSOItemType Right {
            get {
                return this._Right;
            }
        }

        /// <summary>
        /// Converts current object to String
        /// </summary>
        /// <returns>Returns a String with data from current object</returns>
        public override string ToString() {
            ExceptionData exceptionData = new ExceptionData(this);

            // None marks "no right supplied" and is left out of the text. Any other value is
            // written by its enum name, for example "Right = " followed by that name.
            if (this.Right != OnlineSOs.Enumerations.UserRights.UserRightSOItemType.None) {
                exceptionData.AddCustomData("Right = " + this.Right.ToString());
            }

            return exceptionData.ToString();
        }
    }

}
