namespace CustomExceptions.Counters.CompanyCounters.Base
{
    #region Namespaces

    using System;

    using CustomExceptions.Counters.Base;

    #endregion

    //
    /// <summary>
    /// A base class for <see cref="CustomExceptions.Counters.CompanyCounters"/> exceptions.
    /// </summary>
    /// <see cref="CountersBaseException"/>
    public class CompanyCountersException : CountersBaseException
    {
        #region Construction
        //
        /// <summary>
        /// Creates a new instance of the <see cref="CompanyCountersException"/> class.
        /// </summary>
        //
        /// <param name="innerException"></param>
        public CompanyCountersException(Exception innerException) :
            base(innerException)
        {
        }
        #endregion

    }
}
