namespace CustomExceptions.Customization.ConfigurationData
{
    #region Namespaces

    using System;

    using CustomExceptions.Customization.ConfigurationData.Base;

    #endregion

    //
    /// <summary>
    /// The exception that is thrown when CLIQ preparation settings is not updated.
    /// </summary>
    //
    /// <seealso cref="Exception"/>
    public class ConfigurationDataCLIQPreparationSettingsNotUpdatedException : ConfigurationDataException
    {
        #region Construction

        //
        /// <summary>
        /// Creates a new instance of the <see cref="ConfigurationDataCLIQPreparationSettingsNotUpdatedException"/> class.
        /// </summary>
        //
        public ConfigurationDataCLIQPreparationSettingsNotUpdatedException(Exception? innerException = null) :
            base(innerException) { }

        //
        /// <summary>
        /// Creates a new instance of the <see cref="ConfigurationDataCLIQPreparationSettingsNotUpdatedException"/> class.
        /// </summary>
        //
        public ConfigurationDataCLIQPreparationSettingsNotUpdatedException(byte aaCompany, Exception? innerException = null) :
            base(innerException)
        {
            // The byte code is stored only for ToString; the base exception receives just the
            // inner exception.
            this._AACompany = aaCompany;
        }
        #endregion

        #region Public Properties

        //
        /// <summary>
        /// Gets the company acess authority code.
        /// </summary>
        //
        /// <returns>The acess authority code of company.</returns>
        //
        public byte AACompany
        {
            // Returns 0 when the parameterless constructor was used.
            get { return this._AACompany; }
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

            // Written with no check, so an exception built without a code shows "AACompanyCode =
            // 0".
            exceptionText.AddCustomData("AACompanyCode = " + this.AACompany.ToString());

            // The text always carries exactly one custom entry.
            return exceptionText.ToString();
        }
        #endregion

        #region Fields

        /// <summary>
        /// A byte, so the code is limited to 0 to 255.
        /// </summary>
        private byte _AACompany;
        #endregion
    }
}
