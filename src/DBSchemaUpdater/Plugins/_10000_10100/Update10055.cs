/*
 * Removes the [customers].[GetCustomerByID] stored procedure as schema step 10055. Step 10057
 * creates a procedure with the same name, so this drop must run first. ApplyUpdate sends one
 * statement and maps readiness failures and exceptions alike to false.
 */
using System;
using System.IO;
using System.Security.Cryptography;

using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10000_10100 {
    public class Update10055:DatabaseUpdatePluginBase,IDatabaseUpdatePlugin {
        #region fields
        private Guid _Guid;
        private DateTime _ReleaseDateTime;
        #endregion
        #region implementation of DatabaseUpdatePluginBase
        public override Guid ID {
            get {
                // Lazily derives the ID from the full type name; an unset Guid equals
                // default(Guid).
                if(this._Guid == default(Guid)) {
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return this._Guid;
            }
        }

        public override string Description {
            get {
                return "Drop the [customers].[GetCustomerByID] stored procedure";
            }
        }

        public override int SchemaVersion {
            get {
                return 10055;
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
            return this.MemberwiseClone() as IDatabaseUpdatePlugin;
        }

        public override bool ApplyUpdate(object connection) {
            try {
                if(!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) {
                    return false;
                }
                // The statement has no IF EXISTS guard, so it fails when the procedure is absent.
                var query = "DROP PROCEDURE [customers].[GetCustomerByID];";

                var t = DatabaseUtils.ExecuteNonQuery(connection,query);
                // Wait rethrows a faulted task as an AggregateException; the catch turns that into
                // false.
                t.Wait();
                return t.Result;

            } catch {
                // Every failure, whatever its kind, becomes the same false result.
                return false;
            }
        }
        #endregion
    }
}
