/*
 * Changes the RemoteDesktopDownloaderFirmwareVector column of EncryptionKeys to a nullable
 * varbinary(32) as schema step 10101. The properties identify and order the step. ApplyUpdate
 * sends one ALTER TABLE statement and returns its bool result. Exceptions and an unready
 * connection both give false.
 */
using System;
using System.IO;
using System.Security.Cryptography;

using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10000_10100 {
    public class Update10101:DatabaseUpdatePluginBase,IDatabaseUpdatePlugin {
        #region fields
        private Guid _Guid;
        private DateTime _ReleaseDateTime;
        #endregion
        #region implementation of DatabaseUpdatePluginBase
        public override Guid ID {
            get {
                // Computed from the type name only when _Guid still holds default(Guid), then
                // reused.
                if(this._Guid == default(Guid)) {
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return this._Guid;
            }
        }

        public override string Description {
            get {
                return "Alter the fields in the EncryptionKeys Table to store only 16 bytes";
            }
        }

        public override int SchemaVersion {
            get {
                return 10101;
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
                // ALTER COLUMN replaces both the type and the nullability. SQL Server refuses the
                // change if any stored value is longer than 32 bytes. Step 10119 later selects
                // this column from a procedure.
                var query = "ALTER TABLE EncryptionKeys  \r\nALTER COLUMN RemoteDesktopDownloaderFirmwareVector varbinary(32) NULL;";

                var t = DatabaseUtils.ExecuteNonQuery(connection,query);
                // Waits synchronously; Wait throws if the task faults, and the catch reports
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
