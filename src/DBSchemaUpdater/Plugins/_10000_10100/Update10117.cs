/*
 * Redefines the [encryptionKeys].[GetGenericKeyInformation] procedure as schema step 10117. Its
 * new body returns the GenericKey and GenericVector columns from every row of dbo.EncryptionKeys.
 * ApplyUpdate checks the connection and runs the ALTER PROCEDURE. It returns the command's bool,
 * or false on any exception.
 */
using System;
using System.IO;
using System.Data.SqlClient;
using System.Security.Cryptography;

using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10000_10100 {
    public class Update10117:DatabaseUpdatePluginBase,IDatabaseUpdatePlugin {
        #region fields
        private Guid _Guid;
        private DateTime _ReleaseDateTime;
        #endregion
        #region implementation of DatabaseUpdatePluginBase
        public override Guid ID {
            get {
                // The ID is cached after the first computation from the type name; default(Guid)
                // means not computed.
                if(this._Guid == default(Guid)) {
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return this._Guid;
            }
        }

        public override string Description {
            get {
                return "Change the [encryptionKeys.][encryptionKeys.GetGenericKeyInformation] to return the key and the vector";
            }
        }

        public override int SchemaVersion {
            get {
                return 10117;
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
                // ALTER PROCEDURE replaces the body but needs the procedure to exist already, or
                // the server rejects it. SET NOCOUNT ON suppresses row-count messages. With no
                // WHERE clause, the procedure returns every row of the table.
                var query = "ALTER PROCEDURE [encryptionKeys].[GetGenericKeyInformation]    \r\nAS\r\nBEGIN\r\n   SET NOCOUNT ON;\r\n   SELECT GenericKey, GenericVector FROM dbo.EncryptionKeys\r\nEND;";

                var t = DatabaseUtils.ExecuteNonQuery(connection,query);
                // Blocks for the result; a faulted task throws from Wait into the catch.
                t.Wait();
                return t.Result;
            } catch {
                return false;
            }
        }
        #endregion
    }
}
