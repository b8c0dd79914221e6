namespace CustomExceptions.Counters.SystemCounters
{

    #region Namespaces

    using System;

    using CustomExceptions.Counters.SystemCounters.Base;

    #endregion

    //
    /// <summary>
    /// The exception that is thrown when errors to get next cylinder ID occur.
    /// </summary>
    //
    /// <seealso cref="Exception"/>
    public class SystemCountersGetNextIDCylinderException : SystemCountersException
    {
        #region Construction

        //
        /// <summary>
        /// Creates a new instance of the <see cref="SystemCountersGetNextIDCylinderException"/> class.
        /// </summary>
        //
        public SystemCountersGetNextIDCylinderException(Exception? innerException = null) :
            base(innerException)
        {
        }
        #endregion

    }
}
