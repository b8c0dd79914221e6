/*
 * Signals that the motor driver is not correct; it carries only an optional inner exception given
 * to the base class.
 */
using System;


namespace CustomExceptions.Online.Validation.Firmwares
{
    public class OnlineValidationElectronicProductsMotorDriverIsNotCorrectException : Base.OnlineValidationException
    {
        public OnlineValidationElectronicProductsMotorDriverIsNotCorrectException(Exception innerException = null)
            : base(innerException)
        {
        }
    }
}
