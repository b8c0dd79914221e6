/*
 * Redefines the [encryptionKeys].[GetRemoteDesktopDownloaderFirmwareKeyInformation] procedure as
 * schema step 10119. Its new body returns the key column and the vector column from every row of
 * dbo.EncryptionKeys. Step 10101 made that vector column varbinary(32). ApplyUpdate executes the
 * ALTER PROCEDURE and returns false on an unready connection or any exception.
 */
using System;
using System.IO;
using System.Data.SqlClient;
using System.Security.Cryptography;

using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10000_10100 {
    public class Update10119:DatabaseUpdatePluginBase,IDatabaseUpdatePlugin {
        #region fields
        private Guid _Guid;
        private DateTime _ReleaseDateTime;
        #endregion
        #region implementation of DatabaseUpdatePluginBase
        public override Guid ID {
            get {
                // The ID is computed on the first read from the type name and cached for later
                // reads.
                if(this._Guid == default(Guid)) {
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return this._Guid;
            }
        }

        public override string Description {
            get {
                return "Change the [encryptionKeys.][encryptionKeys.GetRemoteDesktopDownloaderFirmwareKeyInformation] to return the key and the vector";
            }
        }

        public override int SchemaVersion {
            get {
                return 10119;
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
                // The procedure must already exist, since ALTER PROCEDURE cannot create it. The
                // new body selects two columns with no WHERE clause, so every row of the table
                // comes back. SET NOCOUNT ON suppresses row-count messages.
                var query = "ALTER PROCEDURE [encryptionKeys].[GetRemoteDesktopDownloaderFirmwareKeyInformation]    \r\nAS\r\nBEGIN\r\n   SET NOCOUNT ON;\r\n   SELECT RemoteDesktopDownloaderFirmwareKey, RemoteDesktopDownloaderFirmwareVector FROM dbo.EncryptionKeys\r\nEND;";

                var t = DatabaseUtils.ExecuteNonQuery(connection,query);
                // Blocks until the command finishes; if the task faults, Wait throws and the catch
                // returns false.
                t.Wait();
                return t.Result;
            } catch {
                return false;
            }
        }
        #endregion
    }
}
