namespace CustomExceptions.Counters.Counters.Base
{
    #region Namespaces

    using System;

    using CustomExceptions.Counters.Base;

    #endregion

    //
    /// <summary>
    /// A base class for <see cref="CustomExceptions.Counters.Counters"/> exceptions.
    /// </summary>
    /// <see cref="CountersBaseException"/>
    public class CountersException : CountersBaseException
    {
        #region Construction
        //
        /// <summary>
        /// Creates a new instance of the <see cref="CountersException"/> class.
        /// </summary>
        //
        /// <param name="innerException"></param>
        public CountersException(Exception innerException) :
            base(innerException)
        {
        }
        #endregion

    }
}
