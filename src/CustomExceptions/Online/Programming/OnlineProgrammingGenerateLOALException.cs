namespace CustomExceptions.Online.Programming {

    /// <summary>
    /// Exception control class
    /// </summary>
    public class OnlineProgrammingGenerateLOALException : CustomExceptions.Online.Programming.Base.OnlineProgrammingException {

        //Attributes
        private int _IDInstallation = int.MinValue;
        /// <summary>
        /// int.MinValue marks an identifier that was never supplied, and ToString omits it from the
        /// text.
        /// </summary>
        private int _IDSystem = int.MinValue;
        private int _IDKey = int.MinValue;



        /// <summary>
        /// New instance of CustomException
        /// </summary>
        /// <param name="innerException">[optional] inner exception for the custom exception</param>
        public OnlineProgrammingGenerateLOALException(System.Exception innerException = null)
            : base(innerException) {

        }

        /// <summary>
        /// New instance of CustomException
        /// </summary>
        /// <param name="idInstallation">Installation identifier</param>
        /// <param name="idSystem">System identifier</param>
        /// <param name="idKey">Element identifier</param>
        /// <param name="innerException">[optional] inner exception for the custom exception</param>
        public OnlineProgrammingGenerateLOALException(int idInstallation, int idSystem, int idKey, System.Exception innerException = null)
            : base(innerException) {

            // The identifiers are only set here, so after the parameterless constructor all three
            // keep the int.MinValue marker.
            this._IDInstallation = idInstallation;
            this._IDSystem = idSystem;
            this._IDKey = idKey;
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
        /// Gets the identifier that represents the key into SecureServer Ssytem.
        /// </summary>
        public int IDKey {
            get {
                return this._IDKey;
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

            // The order of the added lines is always installation, system, then key. For example,
            // (3, 1, 40) adds "ID Installation = 3", "ID System = 1" and "ID Key = 40".
            if (this.IDInstallation != int.MinValue) {
                exceptionData.AddCustomData("ID Installation = " + this.IDInstallation.ToString());
            }

            if (this.IDSystem != int.MinValue) {
                exceptionData.AddCustomData("ID System = " + this.IDSystem.ToString());
            }

            if (this.IDKey != int.MinValue) {
                exceptionData.AddCustomData("ID Key = " + this.IDKey.ToString());
            }

            return exceptionData.ToString();
        }
    }

}
