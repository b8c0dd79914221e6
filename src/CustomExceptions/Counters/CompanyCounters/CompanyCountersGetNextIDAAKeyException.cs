namespace CustomExceptions.Counters.CompanyCounters
{

    #region Namespaces

    using System;

    using CustomExceptions.Counters.CompanyCounters.Base;

    #endregion

    //
    /// <summary>
    /// The exception that is thrown when errors to get next AA key ID occur.
    /// </summary>
    //
    /// <seealso cref="Exception"/>
    public class CompanyCountersGetNextIDAAKeyException : CompanyCountersException
    {
        #region Construction

        //
        /// <summary>
        /// Creates a new instance of the <see cref="CompanyCountersGetNextIDAAKeyException"/> class.
        /// </summary>
        //
        public CompanyCountersGetNextIDAAKeyException(Exception? innerException = null) :
            base(innerException)
        {
        }
        #endregion

    }
}
