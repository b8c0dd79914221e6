/*
 * Signals invalid firmware binary data; it holds only an optional inner exception, forwarded to
 * the base class.
 */
using System;


namespace CustomExceptions.Online.Validation.Firmwares
{
    public class OnlineValidationFirmwaresBinaryDataNotValidException : Base.OnlineValidationException
    {
        public OnlineValidationFirmwaresBinaryDataNotValidException(Exception innerException = null)
            : base(innerException)
        {
        }
    }
}
