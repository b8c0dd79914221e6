namespace CustomExceptions.Customization.InstallationRights
{

    #region Namespaces

    using System;

    using CustomExceptions.Customization.InstallationRights.Base;

    #endregion

    //
    /// <summary>
    /// The exception that is thrown when a installation right code is not valid.
    /// </summary>
    //
    /// <seealso cref="Exception"/>
    public class InstallationRightsCodeNotValidException : InstallationRightsException
    {
        #region Construction

        //
        /// <summary>
        /// Creates a new instance of the <see cref="InstallationRightsCodeNotValidException"/> class.
        /// </summary>
        //
        public InstallationRightsCodeNotValidException(short optionCode, Exception? innerException = null) :
            base(innerException)
        {
            // This is the only constructor, so every instance carries a code chosen by the caller.
            this._OptionCode = optionCode;
        }
        #endregion

        #region Public Properties

        //
        /// <summary>
        /// Gets the installation Right Code.
        /// </summary>
        //
        /// <returns>Installation Right Code.</returns>
        //
        public short OptionCode
        {
            // Always the value passed to the constructor; there is no "not given" marker here.
            get { return this._OptionCode; }
        }

        #endregion

        #region Public Methods

        //
        /// <summary>
        /// Creates and returns a string representation of the current exception.
        /// </summary>
        //
        /// <returns>A string representation of the current exception.</returns>
        //
        public override string ToString()
        {
            ExceptionData exceptionText = new(this);

            // Written with no check, because a code is always supplied; 0 and negative codes
            // appear as given.
            exceptionText.AddCustomData("OptionCode = " + this.OptionCode.ToString());

            return exceptionText.ToString();
        }
        #endregion

        #region Fields

        /// <summary>
        /// Set only by the constructor and never changed afterwards.
        /// </summary>
        private short _OptionCode;
        #endregion
    }
}
