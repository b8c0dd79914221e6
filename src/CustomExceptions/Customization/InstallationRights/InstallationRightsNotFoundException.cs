namespace CustomExceptions.Customization.InstallationRights
{

    #region Namespaces

    using System;

    using CustomExceptions.Customization.InstallationRights.Base;

    #endregion

    //
    /// <summary>
    /// The exception that is thrown when installation rights are not found in the database.
    /// </summary>
    //
    /// <seealso cref="Exception"/>
    public class InstallationRightsNotFoundException : InstallationRightsException
    {
        #region Construction

        //
        /// <summary>
        /// Creates a new instance of the <see cref="InstallationRightsNotFoundException"/> class.
        /// </summary>
        //
        public InstallationRightsNotFoundException(Exception? innerException = null) :
            base(innerException)
        {
        }

        //
        /// <summary>
        /// Creates a new instance of the <see cref="InstallationRightsNotFoundException"/> class.
        /// </summary>
        //
        public InstallationRightsNotFoundException(int idInstallation, Exception? innerException = null) :
            base(innerException)
        {
            // Stored only for ToString; the base exception receives just the inner exception.
            this._IDInstallation = idInstallation;
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the installation ID.
        /// </summary>
        /// <returns>Installation ID.</returns>
        public int IDInstallation
        {
            // Returns 0 when the parameterless constructor was used.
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

            // Written with no check, so an exception built without an ID shows "IDInstallation =
            // 0".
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
