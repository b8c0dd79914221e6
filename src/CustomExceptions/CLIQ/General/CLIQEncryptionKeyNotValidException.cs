namespace CustomExceptions.CLIQ.General
{
    #region Namespaces

    using System;

    using CustomExceptions.CLIQ.Base;

    using Types.ComSec.General;

    #endregion

    //
    /// <summary>
    /// The exception that is thrown when a CLIQ Encryption Key value is not valid.
    /// </summary>
    //
    /// <seealso cref="Exception"/>
    public class CLIQEncryptionKeyNotValidException : CLIQException
    {
        #region Construction

        //
        /// <summary>
        /// Creates a new instance of the <see cref="CLIQEncryptionKeyNotValidException"/> class.
        /// </summary>
        //
        /// <param name="key"></param>
        /// <param name="innerException"></param>
        public CLIQEncryptionKeyNotValidException(ComSecEncryptionKey key, Exception? innerException = null) :
            base(innerException)
        {
            // This is the only constructor, so the key object passed in is the one kept and shown
            // by ToString.
            this._Key = key;
        }
        #endregion

        #region Public Properties

        //
        /// <summary>
        /// Gets the key.
        /// </summary>
        //
        /// <returns>The key.</returns>
        //
        public ComSecEncryptionKey EncryptionKey
        {
            // Returns the object supplied by the caller.
            get { return this._Key; }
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
            // The key's own ToString decides what this entry contains.
            exceptionText.AddCustomData("Key  = " + this.EncryptionKey.ToString());
            // The text always carries exactly one custom entry.
            return exceptionText.ToString();
        }
        #endregion

        #region Fields

        /// <summary>
        /// Set only by the constructor and never changed afterwards.
        /// </summary>
        private ComSecEncryptionKey _Key;
        #endregion

    }
}
