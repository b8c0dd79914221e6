using System;
using CustomExceptions.Entities.Base;

namespace CustomExceptions.Entities.Backups.Base
{
    /// <summary>
    /// Base exception for Backup related operations
    /// </summary>
    public class BackupsBaseException : EntityException
    {
        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="innerException">Inner Exception</param>
        public BackupsBaseException(Exception innerException) : base(innerException)
        { }
        #endregion
    }
}
