namespace CustomExceptions.CLIQ.General
{
    #region Namespaces

    using System;

    using CustomExceptions.CLIQ.Base;

    #endregion

    //
    /// <summary>
    /// The exception that is thrown when a CLIQ FCode value is not valid.
    /// </summary>
    //
    /// <seealso cref="Exception"/>
    public class CLIQFCodeNotValidException : CLIQException
    {
        #region Construction

        //
        /// <summary>
        /// Creates a new instance of the <see cref="CLIQFCodeNotValidException"/> class.
        /// </summary>
        //
        /// <param name="cliqFCode"></param>
        /// <param name="innerException"></param>
        public CLIQFCodeNotValidException(int cliqFCode, Exception? innerException = null) :
            base(innerException)
        {
            // Replaces the Int32.MinValue marker. Passing Int32.MinValue makes the code look as if
            // none was given.
            this._CLIQFCode = cliqFCode;
        }
        #endregion

        #region Public Properties

        //
        /// <summary>
        /// Gets the CLIQFCode.
        /// </summary>
        //
        /// <returns>The CLIQFCode.</returns>
        //
        public int CLIQFCode
        {
            // Returns the caller's value, or Int32.MinValue if the field was never set.
            get { return this._CLIQFCode; }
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

            // Int32.MinValue (-2147483648) marks "no code". Every other int, including 0, is
            // written.
            if (this.CLIQFCode != Int32.MinValue)
            {
                exceptionText.AddCustomData("CLIQFCode  = " + this.CLIQFCode.ToString());
            }

            // The text holds at most one custom entry: the FCode.
            return exceptionText.ToString();
        }
        #endregion

        #region Fields

        /// <summary>
        /// Starts at Int32.MinValue so that 0 can be reported as a real code.
        /// </summary>
        private int _CLIQFCode = Int32.MinValue;
        #endregion

    }
}
