namespace CustomExceptions.Counters.CompanyCounters
{

    #region Namespaces

    using System;

    using CustomExceptions.Counters.CompanyCounters.Base;

    #endregion

    //
    /// <summary>
    /// The exception that is thrown when errors to get next downloader ID occur.
    /// </summary>
    //
    /// <seealso cref="Exception"/>
    public class CompanyCountersGetNextIDDownloaderException : CompanyCountersException
    {
        #region Construction

        //
        /// <summary>
        /// Creates a new instance of the <see cref="CompanyCountersGetNextIDDownloaderException"/> class.
        /// </summary>
        //
        public CompanyCountersGetNextIDDownloaderException(Exception? innerException = null) :
            base(innerException)
        {
        }
        #endregion

    }
}
