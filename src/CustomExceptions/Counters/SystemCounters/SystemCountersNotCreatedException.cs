namespace CustomExceptions.Counters.SystemCounters
{

    #region Namespaces

    using System;

    using CustomExceptions.Counters.SystemCounters.Base;

    #endregion

    //
    /// <summary>
    /// The exception that is thrown when system counters are not created.
    /// </summary>
    //
    /// <seealso cref="Exception"/>
    public class SystemCountersNotCreatedException : SystemCountersException
    {
        #region Construction

        //
        /// <summary>
        /// Creates a new instance of the <see cref="SystemCountersNotCreatedException"/> class.
        /// </summary>
        //
        public SystemCountersNotCreatedException(Exception?  innerException = null) :
            base(innerException)
        {
        }
        #endregion

    }
}
