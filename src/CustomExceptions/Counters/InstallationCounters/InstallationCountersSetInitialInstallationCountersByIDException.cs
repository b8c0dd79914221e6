namespace CustomExceptions.Counters.InstallationCounters
{

    #region Namespaces

    using System;

    using CustomExceptions.Counters.InstallationCounters.Base;

    #endregion

    //
    /// <summary>
    /// The exception that is thrown when errors to set initial installation counters by ID occur.
    /// </summary>
    //
    /// <seealso cref="Exception"/>
    public class InstallationCountersSetInitialInstallationCountersByIDException : InstallationCountersException
    {
        #region Construction

        //
        /// <summary>
        /// Creates a new instance of the <see cref="InstallationCountersSetInitialInstallationCountersByIDException"/> class.
        /// </summary>
        //
        public InstallationCountersSetInitialInstallationCountersByIDException(Exception? innerException = null) :
            base(innerException)
        {
        }
        #endregion

    }
}
