/*
 * Changes the LauncherSourceVector column of EncryptionKeys to a nullable varbinary(32) as schema
 * step 10102. The identity properties place the step in the sequence. ApplyUpdate runs one ALTER
 * TABLE over the given connection and returns the command's bool. Any exception is caught and
 * turned into false.
 */
using System;
using System.IO;
using System.Security.Cryptography;

using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10000_10100 {
    public class Update10102:DatabaseUpdatePluginBase,IDatabaseUpdatePlugin {
        #region fields
        private Guid _Guid;
        private DateTime _ReleaseDateTime;
        #endregion
        #region implementation of DatabaseUpdatePluginBase
        public override Guid ID {
            get {
                // The ID is lazily derived from the runtime type name; default(Guid) marks it
                // unset.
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
                return 10102;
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
                // Both the type and NULL are restated because ALTER COLUMN replaces the whole
                // definition. SQL Server rejects the change if an existing value exceeds 32 bytes.
                // Step 10118 later returns this column.
                var query = "ALTER TABLE EncryptionKeys  \r\nALTER COLUMN LauncherSourceVector varbinary(32) NULL;";

                var t = DatabaseUtils.ExecuteNonQuery(connection,query);
                // Wait blocks until the command ends and rethrows a faulted task, which the catch
                // maps to false.
                t.Wait();
                return t.Result;

            } catch {
                return false;
            }
        }
        #endregion
    }
}
