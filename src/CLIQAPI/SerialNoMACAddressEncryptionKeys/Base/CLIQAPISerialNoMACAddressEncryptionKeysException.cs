/*
 * Groups serial number MAC address encryption key failures under CLIQAPIException; the constructor
 * requires an inner exception, which goes to the base.
 */
using System;
using CLIQAPI.Exceptions.Base;

namespace CLIQAPI.SerialNoMACAddressEncryptionKeys.Base {
    public class CLIQAPISerialNoMACAddressEncryptionKeysException : CLIQAPIException {
        #region Constructors
        public CLIQAPISerialNoMACAddressEncryptionKeysException(Exception innerException) : base(innerException) { }
        #endregion
    }
}
