/*
 * Distinct migration type for missing root system secret data; it derives directly from
 * CLIQAPIException, and the inner exception defaults to null.
 */
using System;
using CLIQAPI.Exceptions.Base;

namespace CLIQAPI.Exceptions.Migration {
    public class CLIQAPIMigrationRootSystemSecretDataNotFoundException : CLIQAPIException {
        #region Constructors
        public CLIQAPIMigrationRootSystemSecretDataNotFoundException(Exception innerException = null) : base(innerException) { }
        #endregion
    }
}
