namespace CustomExceptions.Counters.CompanyCounters
{

    #region Namespaces

    using System;

    using CustomExceptions.Counters.CompanyCounters.Base;

    #endregion

    //
    /// <summary>
    /// The exception that is thrown when errors to get next electronic product ID occur.
    /// </summary>
    //
    /// <seealso cref="Exception"/>
    public class CompanyCountersGetNextIDElectronicProductException : CompanyCountersException
    {
        #region Construction

        //
        /// <summary>
        /// Creates a new instance of the <see cref="CompanyCountersGetNextIDElectronicProductException"/> class.
        /// </summary>
        //
        public CompanyCountersGetNextIDElectronicProductException(Exception? innerException = null) :
            base(innerException)
        {
        }
        #endregion

    }
}
