/*
 * Drops the [brandingCodes].[CheckIfBrandExist] stored procedure as schema step 10121. The
 * properties identify and order the step. ApplyUpdate sends one DROP statement over the given
 * connection and returns the command's bool result. An unready connection or any exception yields
 * false.
 */
using System;
using System.IO;
using System.Security.Cryptography;

using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10000_10100 {
    public class Update10121:DatabaseUpdatePluginBase,IDatabaseUpdatePlugin {
        #region fields
        private Guid _Guid;
        private DateTime _ReleaseDateTime;
        #endregion
        #region implementation of DatabaseUpdatePluginBase
        public override Guid ID {
            get {
                if(this._Guid == default(Guid)) {
                    // The ID is derived from the full type name once; default(Guid) marks it as
                    // not yet computed.
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return this._Guid;
            }
        }

        public override string Description {
            get {
                return "Delete the stored procedure [brandingCodes].[CheckIfBrandExists]";
            }
        }

        public override int SchemaVersion {
            get {
                return 10121;
            }
        }

        public override DateTime ReleaseDateTime {
            get {
                if(this._ReleaseDateTime == default(DateTime)) {
                    this._ReleaseDateTime = new DateTime(2015,08,04);
                }

                return this._ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone() {
            // MemberwiseClone copies the cached ID and date by value into the new instance.
            return this.MemberwiseClone() as IDatabaseUpdatePlugin;
        }

        public override bool ApplyUpdate(object connection) {
            try {
                if(!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) {
                    return false;
                }
                // The DROP has no IF EXISTS guard, so the server rejects it when the procedure is
                // missing.
                var query = "DROP PROCEDURE [brandingCodes].[CheckIfBrandExist];";

                var t = DatabaseUtils.ExecuteNonQuery(connection,query);
                // A faulted task makes Wait throw, and the catch reports false.
                t.Wait();
                return t.Result;

            } catch {
                return false;
            }
        }
        #endregion
    }
}
