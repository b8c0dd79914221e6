/*
 * Groups authentication failures under CLIQAPIException; its one constructor requires an inner
 * exception argument and hands it to the base.
 */
using System;
using CLIQAPI.Exceptions.Base;

namespace CLIQAPI.Authentication.Base {
    public class CLIQAPIAuthenticationException : CLIQAPIException {
        #region Constructors
        public CLIQAPIAuthenticationException(Exception innerException) : base(innerException) { }
        #endregion
    }
}
