/*
 * Exception with no data of its own. It derives from OnlineSessionException, not
 * OnlineValidationException, and passes only an optional inner exception.
 */
using CustomExceptions.Online.OnlineSession.Base;
using System;

namespace CustomExceptions.Online.Validation.SetupOptions
{
    public class OnlineValidationSetupOptionsIDComputerNotValidException : OnlineSessionException
    {
        public OnlineValidationSetupOptionsIDComputerNotValidException(Exception innerException = null) : base(innerException)
        {
        }
    }
}
