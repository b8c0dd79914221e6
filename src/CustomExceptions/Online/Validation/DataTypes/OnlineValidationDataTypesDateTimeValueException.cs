/*
 * Signals a rejected date-time value; it holds only an optional inner exception, forwarded to the
 * base class.
 */
using System;


namespace CustomExceptions.Online.Validation.DataTypes
{
    public class OnlineValidationDataTypesDateTimeValueException : Base.OnlineValidationException
    {
        public OnlineValidationDataTypesDateTimeValueException(Exception innerException = null)
            : base(innerException)
        {
        }
    }
}
