/*
 * Redefines the [encryptionKeys].[GetLauncherSourceKeyInformation] procedure as schema step 10118.
 * Its new body returns LauncherSourceKey and LauncherSourceVector from every row of
 * dbo.EncryptionKeys. The vector column was resized to varbinary(32) by step 10102. ApplyUpdate
 * runs the statement and maps any exception to false.
 */
using System;
using System.IO;
using System.Data.SqlClient;
using System.Security.Cryptography;

using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10000_10100 {
    public class Update10118:DatabaseUpdatePluginBase,IDatabaseUpdatePlugin {
        #region fields
        private Guid _Guid;
        private DateTime _ReleaseDateTime;
        #endregion
        #region implementation of DatabaseUpdatePluginBase
        public override Guid ID {
            get {
                // default(Guid) marks the ID as unset. It is then derived from the full type name
                // and kept.
                if(this._Guid == default(Guid)) {
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return this._Guid;
            }
        }

        public override string Description {
            get {
                return "Change the [encryptionKeys.][encryptionKeys.GetLauncherSourceKeyInformation] to return the key and the vector";
            }
        }

        public override int SchemaVersion {
            get {
                return 10118;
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
                // ALTER PROCEDURE keeps the procedure's name but replaces its whole body, and it
                // fails if the procedure does not exist. SET NOCOUNT ON stops row-count messages
                // from being sent.
                var query = "ALTER PROCEDURE [encryptionKeys].[GetLauncherSourceKeyInformation]    \r\nAS\r\nBEGIN\r\n   SET NOCOUNT ON;\r\n   SELECT LauncherSourceKey, LauncherSourceVector FROM dbo.EncryptionKeys\r\nEND;";

                var t = DatabaseUtils.ExecuteNonQuery(connection,query);
                // Wait makes the update synchronous and rethrows a faulted task as an exception.
                t.Wait();
                return t.Result;
            } catch {
                // Exceptions of every kind collapse into this single false result.
                return false;
            }
        }
        #endregion
    }
}
