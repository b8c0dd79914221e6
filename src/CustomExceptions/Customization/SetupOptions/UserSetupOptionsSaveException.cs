namespace CustomExceptions.Customization.SetupOptions
{
    #region Namespaces

    using System;

    using CustomExceptions.Customization.SetupOptions.Base;

    #endregion

    //
    /// <summary>
    /// The exception that is thrown when errors to update user setup options occur.
    /// </summary>
    //
    /// <seealso cref="Exception"/>
    public class UserSetupOptionsSaveException : SetupOptionsException
    {
        #region Construction

        //
        /// <summary>
        /// Creates a new instance of the <see cref="UserSetupOptionsSaveException"/> class.
        /// </summary>
        //
        public UserSetupOptionsSaveException(Exception? innerException = null) :
            base(innerException)
        {
        }

        //
        /// <summary>
        /// Creates a new instance of the <see cref="UserSetupOptionsSaveException"/> class.
        /// </summary>
        //
        public UserSetupOptionsSaveException(int idInstallation, int idUser, Exception? innerException = null) :
            base(innerException)
        {
            // Both IDs are stored only for ToString; the base exception receives just the inner
            // exception.
            this._IDInstallation = idInstallation;
            this._IDUser = idUser;
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Returns 0 when no IDs were supplied; ToString reads 0 as "not given".
        /// </summary>
        public int IDinstallation
        {
            get { return this._IDInstallation; }
        }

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

            // An ID of 0 is left out of the text, so only IDs that were actually supplied are
            // shown.
            if (this.IDinstallation != default)
            {
                exceptionText.AddCustomData("IDInstallation = " + this.IDinstallation.ToString());
            }

            // The user ID is checked on its own, so the text can show the user without the
            // installation, or the reverse.
            if (this.IDUser != default)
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
