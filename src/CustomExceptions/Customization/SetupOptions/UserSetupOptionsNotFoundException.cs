namespace CustomExceptions.Customization.SetupOptions
{

    #region Namespaces

    using System;

    using CustomExceptions.Customization.SetupOptions.Base;

    #endregion
    //
    /// <summary>
    /// The exception that is thrown when user setup options are not found in the database.
    /// </summary>
    //
    /// <seealso cref="Exception"/>
    public class UserSetupOptionsNotFoundException : SetupOptionsException
    {
        #region Construction

        //
        /// <summary>
        /// Creates a new instance of the <see cref="UserSetupOptionsNotFoundException"/> class.
        /// </summary>
        //
        public UserSetupOptionsNotFoundException(Exception? innerException = null) :
            base(innerException)
        {
        }

        //
        /// <summary>
        /// Creates a new instance of the <see cref="UserSetupOptionsNotFoundException"/> class.
        /// </summary>
        //
        /// <param name="idInstallation">The installation ID.</param>
        /// <param name="idUser">The user ID.</param>
        public UserSetupOptionsNotFoundException(int idInstallation, int idUser, Exception? innerException = null) :
            base(innerException)
        {
            // Both IDs are stored only for ToString; the base exception receives just the inner
            // exception.
            _IDInstallation = idInstallation;
            _IDUser = idUser;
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

        /// <summary>
        /// Gets the user ID.
        /// </summary>
        /// <returns>User ID.</returns>
        public int IDUser
        {
            get { return this._IDUser; }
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

            // The value left out is 255 (Byte.MaxValue), not 0. Every other value is written,
            // including the 0 that the parameterless constructor leaves.
            if (this.IDInstallation != Byte.MaxValue)
            {
                exceptionText.AddCustomData("IDInstallation = " + this.IDInstallation.ToString());
            }

            // Same rule as the installation ID: only a user ID of exactly 255 is left out.
            if (this.IDUser != Byte.MaxValue)
            {
                exceptionText.AddCustomData("IDUser = " + this.IDUser.ToString());
            }

            // Entries appear in the order added: installation, then user.
            return exceptionText.ToString();
        }
        #endregion

        #region Fields

        private int _IDInstallation;
        private int _IDUser;
        #endregion
    }
}
