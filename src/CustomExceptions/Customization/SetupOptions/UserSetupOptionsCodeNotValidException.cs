namespace CustomExceptions.Customization.SetupOptions
{
    #region Namespaces

    using System;

    using CustomExceptions.Customization.SetupOptions.Base;

    #endregion

    //
    /// <summary>
    /// The exception that is thrown when a setup option code is not valid.
    /// </summary>
    //
    /// <seealso cref="Exception"/>
    public class UserSetupOptionsCodeNotValidException : SetupOptionsException
    {
        #region Construction

        //
        /// <summary>
        /// Creates a new instance of the <see cref="UserSetupOptionsCodeNotValidException"/> class.
        /// </summary>
        //
        public UserSetupOptionsCodeNotValidException(Exception? innerException = null) :
            base(innerException)
        {
        }

        //
        /// <summary>
        /// Creates a new instance of the <see cref="UserSetupOptionsCodeNotValidException"/> class.
        /// </summary>
        //
        /// <param name="optionCode">The option code.</param>
        public UserSetupOptionsCodeNotValidException(short optionCode, Exception? innerException = null) :
            base(innerException)
        {
            // Replaces the Int16.MinValue marker with the caller's code. Passing -32768 makes the
            // code look as if none was given.
            this._OptionCode = optionCode;
        }
        #endregion

        #region Public Properties

        //
        /// <summary>
        /// Gets the option Code.
        /// </summary>
        //
        /// <returns>Option Code.</returns>
        //
        public short OptionCode
        {
            // Returns Int16.MinValue (-32768) when the parameterless constructor was used.
            get { return this._OptionCode; }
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

            // -32768 marks "no code given". Every other short, including 0, is a real code and is
            // written.
            if (this.OptionCode != Int16.MinValue)
            {
                exceptionText.AddCustomData("OptionCode = " + this.OptionCode.ToString());
            }

            // The text holds at most one custom entry: the option code.
            return exceptionText.ToString();
        }
        #endregion

        #region Fields

        /// <summary>
        /// Starts at Int16.MinValue, not 0, so that 0 can be reported as a real option code.
        /// </summary>
        private short _OptionCode = Int16.MinValue;
        #endregion
    }
}
