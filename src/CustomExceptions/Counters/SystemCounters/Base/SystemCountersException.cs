namespace CustomExceptions.Counters.SystemCounters.Base
{
    #region Namespaces

    using System;

    using CustomExceptions.Counters.Base;

    #endregion

    //
    /// <summary>
    /// A base class for <see cref="CustomExceptions.Counters.SystemCounters"/> exceptions.
    /// </summary>
    /// <see cref="CountersBaseException"/>
    public class SystemCountersException : CountersBaseException
    {
        #region Construction
        //
        /// <summary>
        /// Creates a new instance of the <see cref="SystemCountersException"/> class.
        /// </summary>
        //
        /// <param name="innerException"></param>
        public SystemCountersException(Exception innerException) :
            base(innerException)
        {
        }
        #endregion

    }
}
