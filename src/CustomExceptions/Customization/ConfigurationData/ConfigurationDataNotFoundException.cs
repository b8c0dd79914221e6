namespace CustomExceptions.Customization.ConfigurationData
{
    #region Namespaces

    using System;

    using CustomExceptions.Customization.ConfigurationData.Base;

    #endregion

    //
    /// <summary>
    /// The exception that is thrown when configuration data is not found.
    /// </summary>
    //
    /// <seealso cref="Exception"/>
    public class ConfigurationDataNotFoundException : ConfigurationDataException
    {
        #region Construction

        //
        /// <summary>
        /// Creates a new instance of the <see cref="ConfigurationDataNotFoundException"/> class.
        /// </summary>
        //
        public ConfigurationDataNotFoundException(Exception? innerException = null) :
            base(innerException) { }

        //
        /// <summary>
        /// Creates a new instance of the <see cref="ConfigurationDataNotFoundException"/> class.
        /// </summary>
        //
        public ConfigurationDataNotFoundException(byte aaCompany, Exception? innerException = null) :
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
            // Returns 0 when the parameterless constructor was used; ToString reads 0 as "not
            // given".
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

            // A code of 0 is left out of the text. The label here is "AACompany", not
            // "AACompanyCode" as in the update exceptions.
            if (this.AACompany != 0)
            {
                exceptionText.AddCustomData("AACompany = " + this.AACompany.ToString());
            }

            // Without a code, the text holds only what ExceptionData builds from the exception.
            return exceptionText.ToString();
        }
        #endregion

        #region Fields

        /// <summary>
        /// A byte, so the code is limited to 0 to 255; it stays 0 unless set.
        /// </summary>
        private byte _AACompany;
        #endregion
    }
}
