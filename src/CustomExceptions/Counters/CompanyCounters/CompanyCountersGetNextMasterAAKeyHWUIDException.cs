namespace CustomExceptions.Counters.CompanyCounters
{

    #region Namespaces

    using System;

    using CustomExceptions.Counters.CompanyCounters.Base;

    #endregion

    //
    /// <summary>
    /// The exception that is thrown when errors to get next master AA key HWUID occur.
    /// </summary>
    //
    /// <seealso cref="Exception"/>
    public class CompanyCountersGetNextMasterAAKeyHWUIDException : CompanyCountersException
    {
        #region Construction

        //
        /// <summary>
        /// Creates a new instance of the <see cref="CompanyCountersGetNextMasterAAKeyHWUIDException"/> class.
        /// </summary>
        //
        public CompanyCountersGetNextMasterAAKeyHWUIDException(Exception? innerException = null) :
            base(innerException)
        {
        }
        #endregion

    }
}
