/*
 * Signals that a key is already programmed and so cannot be programmed; it carries only an
 * optional inner exception for the base class.
 */
using System;


namespace CustomExceptions.Online.Validation.ElectronicKeys
{
    public class OnlineValidationElectronicKeysCannotBeProgrammedBecauseItIsAlreadyProgrammedException : Base.OnlineValidationException
    {
        public OnlineValidationElectronicKeysCannotBeProgrammedBecauseItIsAlreadyProgrammedException(Exception innerException = null)
            : base(innerException)
        {
        }
    }
}
