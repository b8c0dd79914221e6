namespace CustomExceptions.CLIQPreparation
{

    #region Namespaces

    using System;

    using CustomExceptions.CLIQPreparation.Base;

    #endregion

    //
    /// <summary>
    /// The exception that is thrown when a CLIQ preparation custom element type is not valid.
    /// </summary>
    //
    /// <seealso cref="Exception"/>
    public class CLIQPreparationCustomElementTypeNotValidException : CLIQPreparationCustomBaseException
    {
        #region Construction

        //
        /// <summary>
        /// Creates a new instance of the <see cref="CLIQPreparationCustomElementTypeNotValidException"/> class.
        /// </summary>
        //
        public CLIQPreparationCustomElementTypeNotValidException(Exception? innerException = null) :
            base(innerException) { }
        #endregion

    }
}
