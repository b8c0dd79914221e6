/*
 * Signals an invalid installation type; it carries only an optional inner exception, passed to the
 * base class.
 */
using System;

namespace CustomExceptions.Online.Validation.Installations
{
    public class OnlineValidationInstallationsTypeNotValidException : Base.OnlineValidationException
    {
        public OnlineValidationInstallationsTypeNotValidException(Exception innerException = null)
            : base(innerException)
        {
        }
    }
}
