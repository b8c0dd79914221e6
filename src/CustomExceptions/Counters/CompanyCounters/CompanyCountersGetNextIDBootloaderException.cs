namespace CustomExceptions.Counters.CompanyCounters
{

    #region Namespaces

    using System;

    using CustomExceptions.Counters.CompanyCounters.Base;

    #endregion

    //
    /// <summary>
    /// The exception that is thrown when errors to get next bootloader ID occur.
    /// </summary>
    //
    /// <seealso cref="Exception"/>
    public class CompanyCountersGetNextIDBootloaderException : CompanyCountersException
    {
        #region Construction

        //
        /// <summary>
        /// Creates a new instance of the <see cref="CompanyCountersGetNextIDBootloaderException"/> class.
        /// </summary>
        //
        public CompanyCountersGetNextIDBootloaderException(Exception? innerException = null) :
            base(innerException)
        {
        }
        #endregion

    }
}
