using System;
using CustomExceptions.Entities.Base;

namespace CustomExceptions.Entities.Bootloaders.Base
{
    /// <summary>
    /// Base exception for Bootloaders related operations
    /// </summary>
    public class BootloaderException : EntityException
    {
        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="innerException">Inner Exception</param>
        public BootloaderException(Exception innerException) : base(innerException)
        { }
        #endregion
    }
}
