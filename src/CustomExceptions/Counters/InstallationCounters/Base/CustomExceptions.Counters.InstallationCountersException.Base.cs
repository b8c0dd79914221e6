namespace CustomExceptions.Counters.InstallationCounters.Base
{
    #region Namespaces

    using System;

    using CustomExceptions.Counters.Base;

    #endregion

    //
    /// <summary>
    /// A base class for <see cref="CustomExceptions.Counters.InstallationCounters"/> exceptions.
    /// </summary>
    /// <see cref="CountersBaseException"/>
    public class InstallationCountersException : CountersBaseException
    {
        #region Construction
        //
        /// <summary>
        /// Creates a new instance of the <see cref="InstallationCountersException"/> class.
        /// </summary>
        //
        /// <param name="innerException"></param>
        public InstallationCountersException(Exception innerException) :
            base(innerException)
        {
        }
        #endregion

    }
}
