using System;
using CustomExceptions.Entities.Base;

namespace CustomExceptions.Entities.AuditEvents.Base
{
    /// <summary>
    /// Base exception for Audit Events related operations
    /// </summary>
    public class AuditEventsBaseException : EntityException
    {
        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="innerException">Inner Exception</param>
        public AuditEventsBaseException(Exception innerException) : base(innerException)
        { }
        #endregion
    }
}
