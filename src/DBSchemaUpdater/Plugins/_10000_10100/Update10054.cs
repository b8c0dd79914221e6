/*
 * Drops the [customers].[GetAllCustomers] stored procedure as schema step 10054. The properties
 * describe and order the step. ApplyUpdate checks the connection, runs one DROP statement and
 * folds any exception into a false result instead of letting it propagate.
 */
using System;
using System.IO;
using System.Security.Cryptography;

using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10000_10100 {
    public class Update10054:DatabaseUpdatePluginBase,IDatabaseUpdatePlugin {
        #region fields
        private Guid _Guid;
        private DateTime _ReleaseDateTime;
        #endregion
        #region implementation of DatabaseUpdatePluginBase
        public override Guid ID {
            get {
                // The ID is computed on first read from the type name and cached in _Guid;
                // default(Guid) means it has not been computed yet.
                if(this._Guid == default(Guid)) {
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return this._Guid;
            }
        }

        public override string Description {
            get {
                return "drop the [customers].[GetAllCustomers] stored procedure";
            }
        }

        public override int SchemaVersion {
            get {
                return 10054;
            }
        }

        public override DateTime ReleaseDateTime {
            get {
                if(this._ReleaseDateTime == default(DateTime)) {
                    this._ReleaseDateTime = new DateTime(2015,07,15);
                }

                return this._ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone() {
            // MemberwiseClone copies both cached fields by value, so a clone keeps any ID or date
            // already computed.
            return this.MemberwiseClone() as IDatabaseUpdatePlugin;
        }

        public override bool ApplyUpdate(object connection) {
            try {
                // A connection that is not ready ends the step with false before any SQL is sent.
                if(!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) {
                    return false;
                }
                var query = "DROP PROCEDURE [customers].[GetAllCustomers];";

                var t = DatabaseUtils.ExecuteNonQuery(connection,query);
                // Blocks until the command ends so the result can be returned synchronously.
                t.Wait();
                return t.Result;

            } catch {
                return false;
            }
        }
        #endregion
    }
}
