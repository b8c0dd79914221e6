namespace CustomExceptions.Counters.InstallationCounters
{

    #region Namespaces

    using System;

    using CustomExceptions.Counters.InstallationCounters.Base;

    #endregion

    //
    /// <summary>
    /// The exception that is thrown when errors to get next user ID occur.
    /// </summary>
    //
    /// <seealso cref="Exception"/>
    public class InstallationCountersGetNextIDUserException : InstallationCountersException
    {
        #region Construction

        //
        /// <summary>
        /// Creates a new instance of the <see cref="InstallationCountersGetNextIDUserException"/> class.
        /// </summary>
        //
        public InstallationCountersGetNextIDUserException(Exception? innerException = null) :
            base(innerException)
        {
        }
        #endregion

    }
}
