/*
 * Base for installation rights exceptions, passing its inner exception to OnlineException.
 */
using System;

namespace CustomExceptions.Online.InstallationAuthorization.Base {
    public class OnlineInstallationRightsException : Online.Base.OnlineException {
        public OnlineInstallationRightsException(Exception innerException)
            : base(innerException) { }
    }
}
