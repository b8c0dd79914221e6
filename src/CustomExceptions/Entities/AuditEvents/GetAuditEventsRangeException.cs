using System;
using CustomExceptions.Entities.KeyAccesses.Base;

namespace CustomExceptions.Entities.AuditEvents
{
    /// <summary>
    /// Exception throwns when there is a problem obtaining events into a date range
    /// </summary>
    public class GetAuditEventsRangeException : KeyAccessesBaseException
    {
        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="innerException">Inner Exception</param>
        public GetAuditEventsRangeException(Exception innerException = null) : base(innerException)
        { }
        #endregion
    }
}
