/*
 * Drops the [customers].[DeleteCustomer] stored procedure as schema step 10053. The properties
 * identify and order the step. ApplyUpdate does the work and reports every outcome as a bool, so a
 * caller never sees an exception from it.
 */
using System;
using System.IO;
using System.Security.Cryptography;

using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10000_10100 {
    public class Update10053:DatabaseUpdatePluginBase,IDatabaseUpdatePlugin {
        #region fields
        private Guid _Guid;
        private DateTime _ReleaseDateTime;
        #endregion
        #region implementation of DatabaseUpdatePluginBase
        public override Guid ID {
            get {
                // default(Guid) marks the ID as not yet computed. The input to Create is the full
                // runtime type name, so renaming or moving the class changes what is passed in.
                if(this._Guid == default(Guid)) {
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return this._Guid;
            }
        }

        public override string Description {
            get {
                return "drop the [customers].[DeleteCustomer] stored procedure";
            }
        }

        public override int SchemaVersion {
            get {
                return 10053;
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
                // Without IF EXISTS the server rejects this once the procedure is gone, so a
                // second run cannot succeed.
                var query = "DROP PROCEDURE [customers].[DeleteCustomer];";

                var t = DatabaseUtils.ExecuteNonQuery(connection,query);
                // If the task faults, Wait throws an AggregateException, which the catch below
                // turns into false.
                t.Wait();
                return t.Result;

            } catch {
                return false;
            }
        }
        #endregion
    }
}
