/*
 * Base for context-option exceptions. It derives from CustomizationServicesBaseException and only
 * forwards a required inner exception argument, which may be null.
 */
using CustomExceptions.Services.CustomizationServices.Base;
using System;

namespace CustomExceptions.Services.ContextOptions.Base
{
    public class ContextOptionsBaseException : CustomizationServicesBaseException

    {
        #region Constructors
        public ContextOptionsBaseException(Exception innerException) : base(innerException)
        {
        }
        #endregion
    }
}
