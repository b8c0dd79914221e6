/*
 * Base for security service exceptions. Its single constructor hands a required inner exception
 * argument to ServicesBaseException.
 */
using CustomExceptions.Services.Base;
using System;

namespace CustomExceptions.Services.SecurityServices.Base
{
    public class SecurityServicesBaseException : ServicesBaseException

    {
        #region Constructors
        public SecurityServicesBaseException(Exception innerException) : base(innerException)
        {
        }
        #endregion
    }
}
