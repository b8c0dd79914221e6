namespace CustomExceptions.Counters.InstallationCounters
{

    #region Namespaces

    using System;

    using CustomExceptions.Counters.InstallationCounters.Base;

    #endregion

    //
    /// <summary>
    /// The exception that is thrown when errors to get next system ID occur.
    /// </summary>
    //
    /// <seealso cref="Exception"/>
    public class InstallationCountersGetNextIDSystemException : InstallationCountersException
    {
        #region Construction

        //
        /// <summary>
        /// Creates a new instance of the <see cref="InstallationCountersGetNextIDSystemException"/> class.
        /// </summary>
        //
        public InstallationCountersGetNextIDSystemException(Exception? innerException = null) :
            base(innerException)
        {
        }
        #endregion

    }
}
