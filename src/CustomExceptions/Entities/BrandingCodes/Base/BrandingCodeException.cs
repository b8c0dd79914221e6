using System;
using CustomExceptions.Entities.Base;

namespace CustomExceptions.Entities.BrandingCodes.Base
{
    /// <summary>
    /// Base exception for Branding Codes related operations
    /// </summary>
    public class BrandingCodeException : EntityException
    {
        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="innerException">Inner Exception</param>
        public BrandingCodeException(Exception innerException) : base(innerException)
        { }
        #endregion
    }
}
