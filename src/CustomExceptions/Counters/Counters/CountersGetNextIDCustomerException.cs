namespace CustomExceptions.Counters.Counters
{
    #region Namespaces

    using System;

    using CustomExceptions.Counters.Counters.Base;

    #endregion

    //
    /// <summary>
    /// The exception that is thrown when next customer ID is not got.
    /// </summary>
    //
    /// <seealso cref="Exception"/>
    public class CountersGetNextIDCustomerException : CountersException
    {
        #region Construction

        //
        /// <summary>
        /// Creates a new instance of the <see cref="CountersGetNextIDCustomerException"/> class.
        /// </summary>
        //
        public CountersGetNextIDCustomerException(Exception? innerException = null) :
            base(innerException)
        {
        }
        #endregion

    }
}
