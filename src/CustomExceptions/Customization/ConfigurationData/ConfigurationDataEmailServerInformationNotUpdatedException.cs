namespace CustomExceptions.Customization.ConfigurationData     
{
    #region Namespaces

    using System;

    using CustomExceptions.Customization.ConfigurationData.Base;

    #endregion

    //
    /// <summary>
    /// The exception that is thrown when the e-mail server is not updated.
    /// </summary>
    //
    /// <seealso cref="Exception"/>
    public class ConfigurationDataEmailServerInformationNotUpdatedException : ConfigurationDataException
    {
        #region Construction
        //
        /// <summary>
        /// Creates a new instance of the <see cref="ConfigurationDataEmailServerInformationNotUpdatedException"/> class.
        /// </summary>
        //
        public ConfigurationDataEmailServerInformationNotUpdatedException(Exception? innerException = null) : 
            base(innerException) { }

        //
        /// <summary>
        /// Creates a new instance of the <see cref="ConfigurationDataEmailServerInformationNotUpdatedException"/> class.
        /// </summary>
        //
        /// <param name="aaCompanyCode"></param>
        /// <param name="innerException"></param>
        //
        public ConfigurationDataEmailServerInformationNotUpdatedException(byte aaCompanyCode, Exception? innerException = null) :
            base(innerException)
        {
            // The byte code is stored only for ToString; the base exception receives just the
            // inner exception.
            this._AACompanyCode = aaCompanyCode;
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
        public byte AACompanyCode
        {
            // Returns 0 when the parameterless constructor was used; ToString reads 0 as "not
            // given".
            get { return this._AACompanyCode; }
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

            // Unlike the sibling configuration exceptions, a code of 0 is left out here, so a real
            // company code of 0 never appears in the text.
            if (this.AACompanyCode != 0)
            {
                exceptionText.AddCustomData("AACompanyCode = " + this.AACompanyCode.ToString());
            }

            // Without a code, the text holds only what ExceptionData builds from the exception.
            return exceptionText.ToString();
        }
        #endregion

        #region Fields

        /// <summary>
        /// A byte, so the code is limited to 0 to 255; it stays 0 unless set.
        /// </summary>
        private byte _AACompanyCode;
        #endregion
    }
}
