namespace CustomExceptions.Counters.CompanyCounters
{

    #region Namespaces

    using System;

    using CustomExceptions.Counters.CompanyCounters.Base;

    #endregion

    //
    /// <summary>
    /// The exception that is thrown when errors to get next firmware ID occur.
    /// </summary>
    //
    /// <seealso cref="Exception"/>
    public class CompanyCountersGetNextIDFirmwareException : CompanyCountersException
    {
        #region Construction

        //
        /// <summary>
        /// Creates a new instance of the <see cref="CompanyCountersGetNextIDFirmwareException"/> class.
        /// </summary>
        //
        public CompanyCountersGetNextIDFirmwareException(Exception? innerException = null) :
            base(innerException)
        {
        }
        #endregion

    }
}
