namespace CustomExceptions.Counters.Counters
{
    #region Namespaces

    using System;

    using CustomExceptions.Counters.Counters.Base;

    #endregion

    //
    /// <summary>
    /// The exception that is thrown when next installation ID is not got.
    /// </summary>
    //
    /// <seealso cref="Exception"/>
    public class CountersGetNextIDInstallationException : CountersException
    {
        #region Construction

        //
        /// <summary>
        /// Creates a new instance of the <see cref="CountersGetNextIDInstallationException"/> class.
        /// </summary>
        //
        public CountersGetNextIDInstallationException(Exception? innerException = null) :
            base(innerException)
        {
        }
        #endregion

    }
}
