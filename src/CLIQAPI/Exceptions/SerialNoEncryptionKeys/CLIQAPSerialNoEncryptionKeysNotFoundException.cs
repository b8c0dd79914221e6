/*
 * Not-found type for serial number encryption keys that derives from
 * CLIQAPISecureDatabaseException, not CLIQAPISerialNoEncryptionKeysException, so handlers for the
 * secure-database type catch it.
 */
using System;
using CLIQAPI.SecureDatabase.Base;

namespace CLIQAPI.Exceptions.SerialNoEncryptionKeys {
    public class CLIQAPSerialNoEncryptionKeysNotFoundException : CLIQAPISecureDatabaseException {
        #region Constructors
        public CLIQAPSerialNoEncryptionKeysNotFoundException(Exception innerException = null) : base(innerException) { }
        #endregion
    }
}
