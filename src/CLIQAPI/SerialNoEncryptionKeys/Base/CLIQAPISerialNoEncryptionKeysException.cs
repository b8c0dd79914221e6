/*
 * Groups serial number encryption key failures under CLIQAPIException; the constructor requires an
 * inner exception, which goes to the base.
 */
using System;
using CLIQAPI.Exceptions.Base;

namespace CLIQAPI.SerialNoEncryptionKeys.Base {
    public class CLIQAPISerialNoEncryptionKeysException : CLIQAPIException {
        #region Constructors
        public CLIQAPISerialNoEncryptionKeysException(Exception innerException) : base(innerException) { }
        #endregion
    }
}
