/*
 * Redefines the [encryptionKeys].[GetSecureFirmwareFixedKFwKeyInformation] procedure as schema
 * step 10120. Its new body returns SecureFirmwareFixedKFwKey and SecureFirmwareFixedKFwVector from
 * every row of dbo.EncryptionKeys. ApplyUpdate checks that the connection can take a command, then
 * runs the ALTER PROCEDURE. It returns the command's bool, or false on any exception.
 */
using System;
using System.IO;
using System.Data.SqlClient;
using System.Security.Cryptography;

using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10000_10100 {
    public class Update10120:DatabaseUpdatePluginBase,IDatabaseUpdatePlugin {
        #region fields
        private Guid _Guid;
        private DateTime _ReleaseDateTime;
        #endregion
        #region implementation of DatabaseUpdatePluginBase
        public override Guid ID {
            get {
                // The ID is lazily built from the type name; an unset field still equals
                // default(Guid).
                if(this._Guid == default(Guid)) {
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return this._Guid;
            }
        }

        public override string Description {
            get {
                return "Change the [encryptionKeys.][encryptionKeys.GetSecureFirmwareFixedKFwKeyInformation] to return the key and the vector";
            }
        }

        public override int SchemaVersion {
            get {
                return 10120;
            }
        }

        public override DateTime ReleaseDateTime {
            get {
                if(this._ReleaseDateTime == default(DateTime)) {
                    this._ReleaseDateTime = new DateTime(2015,07,20);
                }

                return this._ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone() {
            return this.MemberwiseClone() as IDatabaseUpdatePlugin;
        }

        public override bool ApplyUpdate(object connection) {
            try {
                if(!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) {
                    return false;
                }
                // ALTER PROCEDURE needs the procedure to exist and replaces its entire body. SET
                // NOCOUNT ON stops row counts being returned. No filter is applied, so every row
                // comes back.
                var query = "ALTER PROCEDURE [encryptionKeys].[GetSecureFirmwareFixedKFwKeyInformation]    \r\nAS\r\nBEGIN\r\n   SET NOCOUNT ON;\r\n   SELECT SecureFirmwareFixedKFwKey, SecureFirmwareFixedKFwVector FROM dbo.EncryptionKeys\r\nEND;";

                var t = DatabaseUtils.ExecuteNonQuery(connection,query);
                // Wait blocks the caller and rethrows a faulted task, which the catch turns into
                // false.
                t.Wait();
                return t.Result;
            } catch {
                return false;
            }
        }
        #endregion
    }
}
