namespace CustomExceptions.Customization.SetupOptions
{
    #region Namespaces

    using System;

    using CustomExceptions.Customization.SetupOptions.Base;

    #endregion

    //
    /// <summary>
    /// The exception that is thrown when errors to update user computer setup options occur.
    /// </summary>
    //
    /// <seealso cref="Exception"/>
    public class ComputerSetupOptionsSaveException : SetupOptionsException
    {
        #region Construction

        //
        /// <summary>
        /// Creates a new instance of the <see cref="ComputerSetupOptionsSaveException"/> class.
        /// </summary>
        //
        public ComputerSetupOptionsSaveException(Exception? innerException = null) :
            base(innerException)
        {
        }

        //
        /// <summary>
        /// Creates a new instance of the <see cref="ComputerSetupOptionsSaveException"/> class.
        /// </summary>
        //
        public ComputerSetupOptionsSaveException(int idInstallation, string idComputer, Exception? innerException = null) :
            base(innerException)
        {
            // Both values are kept only for the text built in ToString; the base exception
            // receives just the inner exception.
            this._IDInstallation = idInstallation;
            this._IDComputer = idComputer;
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Returns 0 when the parameterless constructor was used, so 0 also means "not given".
        /// </summary>
        public int IDinstallation
        {
            get { return this._IDInstallation; }
        }

        /// <summary>
        /// Never null: the field starts as an empty string, and the ID constructor replaces it with
        /// the caller's value.
        /// </summary>
        public string IDComputer
        {
            get { return this._IDComputer; }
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

            // An installation ID of 0 is taken as "not given" and left out, so a real installation
            // with ID 0 would not appear.
            if (this.IDinstallation != default)
            {
                exceptionText.AddCustomData("IDInstallation = " + this.IDinstallation.ToString());
            }

            // Skips both the empty default and a null passed by the caller, so neither writes an
            // empty "IDComputer = " entry.
            if (!string.IsNullOrEmpty(this.IDComputer))
            {
                exceptionText.AddCustomData("IDComputer = " + this.IDComputer.ToString());
            }

            // Custom entries follow the order they were added: installation first, then computer.
            return exceptionText.ToString();
        }
        #endregion

        #region Fields

        private int _IDInstallation;
        private string _IDComputer = "";
        #endregion
    }
}
