using System;
using CustomExceptions.Services.Base;

namespace CustomExceptions.Services.UpdateServices.Base
{
    /// <summary>
    /// Excepción base para todas aquellas que tienen que ver con los servicios de actualización
    /// </summary>
    public class UpdateServicesBaseException : ServicesBaseException
    {
        /// <summary>
        /// Common base for the user rights and password policy exceptions.
        /// </summary>
        public UpdateServicesBaseException(System.Exception innerException) : base(innerException)
        {

        }
    }
}
