namespace CustomExceptions.Customization.ConfigurationData
{
    #region Namespaces

    using System;

    using CustomExceptions.Customization.ConfigurationData.Base;

    #endregion

    //
    /// <summary>
    /// The exception that is thrown when configuration data for secure server is not updated.
    /// </summary>
    //
    /// <seealso cref="Exception"/>
    public class ConfigurationDataSecureServerSettingsNotUpdatedException : ConfigurationDataException
    {
        #region Construction
        //
        /// <summary>
        /// Creates a new instance of the <see cref="ConfigurationDataSecureServerSettingsNotUpdatedException"/> class.
        /// </summary>
        //
        public ConfigurationDataSecureServerSettingsNotUpdatedException(Exception? innerException = null) : 
            base(innerException) { }

        //
        /// <summary>
        /// Creates a new instance of the <see cref="ConfigurationDataSecureServerSettingsNotUpdatedException"/> class.
        /// </summary>
        //
        /// <param name="aaCompanyCode"></param>
        /// <param name="innerException"></param>
        //
        public ConfigurationDataSecureServerSettingsNotUpdatedException(byte aaCompanyCode, byte cymenexPaddingCharacter, Exception? innerException = null) :
            base(innerException)
        {
            // Both bytes are stored only for ToString; the base exception receives just the inner
            // exception.
            this._AACompanyCode = aaCompanyCode;
            // The padding character is kept as a raw byte, not a char.
            this._CYMENEXPaddingCharacter = cymenexPaddingCharacter;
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
            // Returns 0 when the parameterless constructor was used.
            get { return this._AACompanyCode; }
        }

        //
        /// <summary>
        /// Gets the CYMENEX padding character.
        /// </summary>
        //
        /// <returns>The CYMENEX padding character of company.</returns>
        //
        public byte CYMENEXPaddingCharacter
        {
            // Returns 0 when the parameterless constructor was used.
            get { return this._CYMENEXPaddingCharacter; }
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

            // Written with no check, so an exception built without values shows 0 for both
            // entries.
            exceptionText.AddCustomData("AACompanyCode = " + this.AACompanyCode.ToString());
            // Byte.ToString gives the number, not a character: a padding byte of 32 appears as
            // "32".
            exceptionText.AddCustomData("CYMENEX Padding Character = " + this.CYMENEXPaddingCharacter.ToString());

            // The text always carries two entries: the company code first, then the padding byte.
            return exceptionText.ToString();
        }
        #endregion

        #region Fields
        /// <summary>
        /// Both fields are bytes limited to 0 to 255 and stay 0 unless the second constructor sets
        /// them.
        /// </summary>
        private byte _AACompanyCode;
        private byte _CYMENEXPaddingCharacter;
        #endregion
    }
}
