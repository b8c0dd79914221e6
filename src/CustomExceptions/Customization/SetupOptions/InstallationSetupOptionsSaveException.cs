namespace CustomExceptions.Customization.SetupOptions
{
    #region Namespaces

    using System;

    using CustomExceptions.Customization.SetupOptions.Base;

    #endregion

    //
    /// <summary>
    /// The exception that is thrown when errors to update installation setup options occur.
    /// </summary>
    //
    /// <seealso cref="Exception"/>
    public class InstallationSetupOptionsSaveException : SetupOptionsException
    {
        #region Construction

        //
        /// <summary>
        /// Creates a new instance of the <see cref="InstallationSetupOptionsSaveException"/> class.
        /// </summary>
        //
        public InstallationSetupOptionsSaveException(Exception? innerException = null) :
            base(innerException)
        {
        }

        //
        /// <summary>
        /// Creates a new instance of the <see cref="InstallationSetupOptionsSaveException"/> class.
        /// </summary>
        //
        public InstallationSetupOptionsSaveException(int idInstallation, Exception? innerException = null) :
            base(innerException)
        {
            // Stored only for ToString; the base exception receives just the inner exception.
            this._IDInstallation = idInstallation;
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Returns 0 when the parameterless constructor was used.
        /// </summary>
        public int IDinstallation
        {
            get { return this._IDInstallation; }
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

            // An ID of 0 is taken as "not given" and left out of the text. Here the check is
            // written as 0 rather than default, which means the same for int.
            if (this.IDinstallation != 0)
            {
                exceptionText.AddCustomData("IDInstallation = " + this.IDinstallation.ToString());
            }

            // With no ID, the text holds only what ExceptionData builds from the exception itself.
            return exceptionText.ToString();
        }
        #endregion

        #region Fields

        private int _IDInstallation;
        #endregion
    }
}
