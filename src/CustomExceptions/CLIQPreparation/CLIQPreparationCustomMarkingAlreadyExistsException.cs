namespace CustomExceptions.CLIQPreparation
{

    #region Namespaces

    using System;

    using CustomExceptions.CLIQPreparation.Base;

    #endregion

    //
    /// <summary>
    /// The exception that is thrown when CLIQ preparation custom marking already exists.
    /// </summary>
    //
    /// <seealso cref="Exception"/>
    public class CLIQPreparationCustomMarkingAlreadyExistsException : CLIQPreparationCustomBaseException
    {
        #region Construction

        //
        /// <summary>
        /// Creates a new instance of the <see cref="CLIQPreparationCustomMarkingAlreadyExistsException"/> class.
        /// </summary>
        //
        public CLIQPreparationCustomMarkingAlreadyExistsException(Exception? innerException = null) :
            base(innerException) { }
        #endregion

    }
}
