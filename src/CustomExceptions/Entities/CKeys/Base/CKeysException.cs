using System;
using CustomExceptions.Entities.Base;

namespace CustomExceptions.Entities.CKeys.Base
{
    /// <summary>
    /// Base exception for CKeys related operations
    /// </summary>
    public class CKeysException : EntityException
    {
        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="innerException">Inner Exception</param>
        public CKeysException(Exception innerException) : base(innerException)
        { }
        #endregion
    }
}
