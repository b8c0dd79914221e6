namespace CustomExceptions.CLIQ.ListSizes
{
    #region Namespaces

    using System;

    using CustomExceptions.CLIQ.Base;

    #endregion

    //
    /// <summary>
    /// The exception that is thrown when a length is not valid.
    /// </summary>
    //
    /// <seealso cref="Exception"/>
    public class CLIQListSizesLengthNotValidException : CLIQException
    {
        #region Construction

        //
        /// <summary>
        /// Creates a new instance of the <see cref="CLIQListSizesLengthNotValidException"/> class.
        /// </summary>
        //
        public CLIQListSizesLengthNotValidException(int length, Exception? innerException = null) :
            base(innerException)
        {
            // This is the only constructor, so a length is always supplied; the field name keeps
            // its own spelling.
            _Lenght = length;
        }
        #endregion

        #region Public Properties

        //
        /// <summary>
        /// Gets length.
        /// </summary>
        //
        /// <returns>Lenght.</returns>
        //
        public int Length
        {
            // Always the value passed to the constructor, including 0 or a negative value.
            get { return _Lenght; }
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
            // Written with no check, so 0 and negative lengths appear as given.
            exceptionText.AddCustomData("Length = " + this.Length.ToString());
            // The text always carries exactly one custom entry.
            return exceptionText.ToString();
        }
        #endregion

        #region Fields
        /// <summary>
        /// Set only by the constructor and never changed afterwards.
        /// </summary>
        private int _Lenght;
        #endregion
    }
}
