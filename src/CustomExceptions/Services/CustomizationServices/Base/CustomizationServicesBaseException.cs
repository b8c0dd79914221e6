/*
 * Base for customization service exceptions. Its single constructor passes the inner exception to
 * ServicesBaseException.
 */
using CustomExceptions.Services.Base;
using System;

namespace CustomExceptions.Services.CustomizationServices.Base
{
    public class CustomizationServicesBaseException : ServicesBaseException
    {
        #region Constructors
        public CustomizationServicesBaseException(Exception innerException) : base(innerException)
        {
        }
        #endregion
    }
}
