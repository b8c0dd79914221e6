/*
 * Signals that a factory installation cannot be enabled or disabled; only an optional inner
 * exception is carried, passed to the base class.
 */
using System;


namespace CustomExceptions.Online.Validation.Installations
{
    public class OnlineValidationInstallationsFactoryInstallationCannotBeEnabledDisabledException : Base.OnlineValidationException
    {
        public OnlineValidationInstallationsFactoryInstallationCannotBeEnabledDisabledException(Exception innerException = null)
            : base(innerException)
        {
        }
    }
}
