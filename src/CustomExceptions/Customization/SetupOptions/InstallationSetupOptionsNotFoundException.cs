namespace CustomExceptions.Customization.SetupOptions
{

    #region Namespaces

    using System;
    using CustomExceptions.Customization.SetupOptions.Base;

    #endregion

    //
    /// <summary>
    /// The exception that is thrown when installation setup options are not found in the database.
    /// </summary>
    //
    /// <seealso cref="Exception"/>
    public class InstallationSetupOptionsNotFoundException : SetupOptionsException
    {
        #region Construction

        //
        /// <summary>
        /// Creates a new instance of the <see cref="InstallationSetupOptionsNotFoundException"/> class.
        /// </summary>
        //
        public InstallationSetupOptionsNotFoundException(Exception? innerException = null) :
            base(innerException)
        {
        }

        //
        /// <summary>
        /// Creates a new instance of the <see cref="InstallationSetupOptionsNotFoundException"/> class.
        /// </summary>
        //
        public InstallationSetupOptionsNotFoundException(int idInstallation, Exception? innerException = null) :
            base(innerException)
        {
            // Stored only for ToString; the base exception receives just the inner exception.
            _IDInstallation = idInstallation;
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Returns 0 when the parameterless constructor was used.
        /// </summary>
        public int IDInstallation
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

            // Written with no check, so an ID of 0 from the parameterless constructor shows as
            // "IDInstallation = 0".
            exceptionText.AddCustomData("IDInstallation = " + this.IDInstallation.ToString());

            // The text always carries exactly one custom entry.
            return exceptionText.ToString();
        }
        #endregion

        #region Fields

        private int _IDInstallation;
        #endregion
    }
}
