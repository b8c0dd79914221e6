/*
 * Changes the FunctionalityVector column of EncryptionKeys to a nullable varbinary(32) as schema
 * step 10103. The properties give the step's identity, version and release date. ApplyUpdate
 * executes a single ALTER TABLE and returns its bool result. An unready connection or any
 * exception gives false instead.
 */
using System;
using System.IO;
using System.Security.Cryptography;

using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10000_10100 {
    public class Update10103:DatabaseUpdatePluginBase,IDatabaseUpdatePlugin {
        #region fields
        private Guid _Guid;
        private DateTime _ReleaseDateTime;
        #endregion
        #region implementation of DatabaseUpdatePluginBase
        public override Guid ID {
            get {
                // The ID is derived once from the type name and then cached in _Guid.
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
                return 10103;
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
                // ALTER COLUMN redefines the whole column, so NULL must be restated to keep it
                // nullable. SQL Server fails the statement if any stored value is longer than 32
                // bytes.
                var query = "ALTER TABLE EncryptionKeys  \r\nALTER COLUMN FunctionalityVector varbinary(32) NULL;";

                var t = DatabaseUtils.ExecuteNonQuery(connection,query);
                // If the command's task faults, Wait throws and the catch returns false.
                t.Wait();
                return t.Result;

            } catch {
                return false;
            }
        }
        #endregion
    }
}
