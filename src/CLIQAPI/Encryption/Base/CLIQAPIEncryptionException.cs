/*
 * Groups encryption failures under CLIQAPIException; the constructor requires an inner exception
 * and passes it on to the base.
 */
using System;
using CLIQAPI.Exceptions.Base;

namespace CLIQAPI.Encryption.Base {
    public class CLIQAPIEncryptionException : CLIQAPIException {
        #region Constructors
        public CLIQAPIEncryptionException(Exception innerException) : base(innerException) { }
        #endregion
    }
}
