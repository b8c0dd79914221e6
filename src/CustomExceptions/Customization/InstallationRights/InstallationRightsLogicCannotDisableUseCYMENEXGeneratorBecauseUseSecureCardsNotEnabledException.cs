namespace CustomExceptions.Customization.InstallationRights
{
    #region Namespaces

    using System;

    using CustomExceptions.Customization.InstallationRights.Base;

    #endregion

    //
    /// <summary>
    /// The exception that is thrown when logic is trying to disable use CYMENEX generator because use secure cards is not enabled.
    /// </summary>
    //
    /// <seealso cref="Exception"/>
    public class InstallationRightsLogicCannotDisableUseCYMENEXGeneratorBecauseUseSecureCardsNotEnabledException : InstallationRightsException
    {
        #region Construction

        //
        /// <summary>
        /// Creates a new instance of the <see cref="InstallationRightsLogicCannotDisableUseCYMENEXGeneratorBecauseUseSecureCardsNotEnabledException"/> class.
        /// </summary>
        //
        public InstallationRightsLogicCannotDisableUseCYMENEXGeneratorBecauseUseSecureCardsNotEnabledException(Exception? innerException = null) :
            base(innerException)
        {
        }

        //
        /// <summary>
        /// Creates a new instance of the <see cref="InstallationRightsLogicCannotDisableUseCYMENEXGeneratorBecauseUseSecureCardsNotEnabledException"/> class.
        /// </summary>
        //
        public InstallationRightsLogicCannotDisableUseCYMENEXGeneratorBecauseUseSecureCardsNotEnabledException(int idInstallation, Exception? innerException = null) :
            base(innerException)
        {
            // Stored only for ToString; the base exception receives just the inner exception.
            this._IDInstallation = idInstallation;
        }
        #endregion

        #region Public Properties

        //
        /// <summary>
        /// Gets the installation ID.
        /// </summary>
        //
        /// <returns>Installation ID.</returns>
        //
        public int IDInstallation
        {
            // Returns 0 when the parameterless constructor was used; ToString reads 0 as "not
            // given".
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

            // An installation ID of 0 is left out of the text, so a real ID of 0 cannot be told
            // apart from no ID.
            if (this.IDInstallation != 0)
            {
                exceptionText.AddCustomData("IDInstallation = " + this.IDInstallation.ToString());
            }

            // Without an ID, the text holds only what ExceptionData builds from the exception.
            return exceptionText.ToString();
        }
        #endregion

        #region Fields

        /// <summary>
        /// Stays 0 unless the ID constructor sets it.
        /// </summary>
        private int _IDInstallation;
        #endregion
    }
}
