namespace CustomExceptions.Counters.CompanyCounters
{

    #region Namespaces

    using System;

    using CustomExceptions.Counters.CompanyCounters.Base;

    #endregion

    //
    /// <summary>
    /// The exception that is thrown when errors to get next AA key HWUID occur.
    /// </summary>
    //
    /// <seealso cref="Exception"/>
    public class CompanyCountersGetNextAAKeyHWUIDException : CompanyCountersException
    {
        #region Construction

        //
        /// <summary>
        /// Creates a new instance of the <see cref="CompanyCountersGetNextAAKeyHWUIDException"/> class.
        /// </summary>
        //
        public CompanyCountersGetNextAAKeyHWUIDException(Exception? innerException = null) :
            base(innerException)
        {
        }
        #endregion

    }
}
