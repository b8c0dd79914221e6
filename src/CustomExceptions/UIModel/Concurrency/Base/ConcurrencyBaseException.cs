using CustomExceptions.UIModel.Base;
using System;

namespace CustomExceptions.UIModel.Concurrency.Base
{
    /// <summary>
    /// Base exception for all concurrency exceptions
    /// </summary>
    public class ConcurrencyBaseException : UIModelBaseException
    {
        /// <summary>
        /// The inner exception is required here but may be null.
        /// </summary>
        public ConcurrencyBaseException(System.Exception innerException) : base(innerException)
        {

        }
    }
}
