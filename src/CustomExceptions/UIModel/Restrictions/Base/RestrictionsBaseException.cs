using CustomExceptions.UIModel.Base;
using System;

namespace CustomExceptions.UIModel.Restrictions.Base
{
    /// <summary>
    /// Base exception for all restriction exceptions
    /// </summary>
    public class RestrictionsBaseException : UIModelBaseException
    {
        /// <summary>
        /// Has no optional default; every subclass must pass its inner exception, null included.
        /// </summary>
        public RestrictionsBaseException(System.Exception innerException) : base(innerException)
        {

        }
    }
}
