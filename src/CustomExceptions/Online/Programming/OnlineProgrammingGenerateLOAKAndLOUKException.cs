namespace CustomExceptions.Online.Programming {

    /// <summary>
    /// Exception control class
    /// </summary>
    public class OnlineProgrammingGenerateLOAKAndLOUKException : CustomExceptions.Online.Programming.Base.OnlineProgrammingException {

        //Attributes
        private int _IDInstallation = int.MinValue;
        /// <summary>
        /// int.MinValue marks an identifier that was never supplied; ToString leaves out any
        /// identifier still equal to it, so a caller passing int.MinValue gets the same text as one
        /// using the parameterless constructor.
        /// </summary>
        private int _IDSystem = int.MinValue;
        private int _IDCylinder = int.MinValue;



        /// <summary>
        /// New instance of CustomException
        /// </summary>
        /// <param name="innerException">[optional] inner exception for the custom exception</param>
        public OnlineProgrammingGenerateLOAKAndLOUKException(System.Exception innerException = null)
            : base(innerException) {

        }

        /// <summary>
        /// New instance of CustomException
        /// </summary>
        /// <param name="idInstallation">Installation identifier</param>
        /// <param name="idSystem">System identifier</param>
        /// <param name="idCylinder">Element identifier</param>
        /// <param name="innerException">[optional] inner exception for the custom exception</param>
        public OnlineProgrammingGenerateLOAKAndLOUKException(int idInstallation, int idSystem, int idCylinder, System.Exception innerException = null)
            : base(innerException) {

            // The three identifiers are set together here and nowhere else, so each one is either
            // the caller's value or still the int.MinValue marker.
            this._IDInstallation = idInstallation;
            this._IDSystem = idSystem;
            this._IDCylinder = idCylinder;
        }


        /// <summary>
        /// Gets the identifier that represents the installation into SecureServer Ssytem.
        /// </summary>
        public int IDInstallation {
            get {
                return this._IDInstallation;
            }
        }

        /// <summary>
        /// System identifier that defines a type of system.
        /// </summary>
        public int IDSystem {
            get {
                return this._IDSystem;
            }

        }

        /// <summary>
        /// Gets the identifier that represents the cylinder into SecureServer Ssytem.
        /// </summary>
        public int IDCylinder {
            get {
                return this._IDCylinder;
            }
        }

        /// <summary>
        /// Converts current object to String
        /// </summary>
        /// <returns>Returns a String with data from current object</returns>
        public override string ToString() {

            // ExceptionData is built from this instance and then gets one extra line per
            // identifier that was supplied.
            ExceptionData exceptionData = new ExceptionData(this);

            // Each identifier is checked against the marker on its own, so any subset may appear.
            // For example, (12, int.MinValue, 7) adds "ID Installation = 12" and "ID Cylinder = 7"
            // only.
            if (this.IDInstallation != int.MinValue) {
                exceptionData.AddCustomData("ID Installation = " + this.IDInstallation.ToString());
            }

            if (this.IDSystem != int.MinValue) {
                exceptionData.AddCustomData("ID System = " + this.IDSystem.ToString());
            }

            if (this.IDCylinder != int.MinValue) {
                exceptionData.AddCustomData("ID Cylinder = " + this.IDCylinder.ToString());
            }

            return exceptionData.ToString();
        }
    }

}
