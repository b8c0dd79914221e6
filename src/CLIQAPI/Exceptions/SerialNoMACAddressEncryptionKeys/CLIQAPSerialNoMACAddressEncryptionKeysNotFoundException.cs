/*
 * Not-found type for serial number MAC address encryption keys that derives from
 * CLIQAPISecureDatabaseException, so handlers for the secure-database type catch it, not those for
 * the MAC-address key base.
 */
using System;
using CLIQAPI.SecureDatabase.Base;

namespace CLIQAPI.Exceptions.SerialNoMACAddressEncryptionKeys {
    public class CLIQAPSerialNoMACAddressEncryptionKeysNotFoundException : CLIQAPISecureDatabaseException {
        #region Constructors
        public CLIQAPSerialNoMACAddressEncryptionKeysNotFoundException(Exception innerException = null) : base(innerException) { }
        #endregion
    }
}
