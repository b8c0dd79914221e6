namespace CustomExceptions.CLIQ.LocalPD
{
    #region Namespaces

    using System;

    using CustomExceptions.CLIQ.Base;

    #endregion

    //
    /// <summary>
    /// The exception that is thrown when a Local PD language ID  is not valid.
    /// </summary>
    //
    /// <seealso cref="Exception"/>
    public class CLIQLocalPDLanguageNotValidException : CLIQException
    {
        #region Construction

        //
        /// <summary>
        /// Creates a new instance of the <see cref="CLIQLocalPDLanguageNotValidException"/> class.
        /// </summary>
        //
        public CLIQLocalPDLanguageNotValidException(int languageID, Exception? innerException = null) :
            base(innerException)
        {
            // This is the only constructor, so a language ID is always supplied; it is stored only
            // for ToString.
            this._LanguageID = languageID;
        }
        #endregion

        #region Public Properties

        //
        /// <summary>
        /// Gets the language ID.
        /// </summary>
        //
        /// <returns>Language ID.</returns>
        //
        public int LanguageID
        {
            // Always the value passed to the constructor.
            get { return this._LanguageID; }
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

            // Even though an ID is always supplied, a language ID of 0 is left out of the text.
            if (this.LanguageID != default)
            {
                exceptionText.AddCustomData("LanguageID = " + this.LanguageID.ToString());
            }

            // Without a non-zero ID, the text holds only what ExceptionData builds from the
            // exception.
            return exceptionText.ToString();
        }
        #endregion

        #region Fields

        /// <summary>
        /// Set only by the constructor and never changed afterwards.
        /// </summary>
        private int _LanguageID;
        #endregion

    }
}
