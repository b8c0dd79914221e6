namespace CustomExceptions.Counters.Counters
{
    #region Namespaces

    using System;

    using CustomExceptions.Counters.Counters.Base;

    #endregion

    //
    /// <summary>
    /// The exception that is thrown when next Reseller ID is not got.
    /// </summary>
    //
    /// <seealso cref="Exception"/>
    public class CountersGetNextIDResellerException : CountersException
    {
        #region Construction

        //
        /// <summary>
        /// Creates a new instance of the <see cref="CountersGetNextIDResellerException"/> class.
        /// </summary>
        //
        public CountersGetNextIDResellerException(Exception? innerException = null) :
            base(innerException)
        {
        }
        #endregion

    }
}
