/*
 * Drops the [customers].[GetCustomerByIDWithoutInstallation] stored procedure as schema step
 * 10056. The properties give the step's identity, version and release date. ApplyUpdate runs a
 * single DROP over the given connection and returns the command's bool result. Any exception is
 * swallowed and reported as false.
 */
using System;
using System.IO;
using System.Security.Cryptography;

using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10000_10100 {
    public class Update10056:DatabaseUpdatePluginBase,IDatabaseUpdatePlugin {
        #region fields
        private Guid _Guid;
        private DateTime _ReleaseDateTime;
        #endregion
        #region implementation of DatabaseUpdatePluginBase
        public override Guid ID {
            get {
                // Both the ID and the release date are built on first read and cached. Their
                // default values serve as the unset markers.
                if(this._Guid == default(Guid)) {
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return this._Guid;
            }
        }

        public override string Description {
            get {
                return "Drop the [customers].[GetCustomerByIDWithoutInstallation] stored procedure";
            }
        }

        public override int SchemaVersion {
            get {
                return 10056;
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
                // Skips execution entirely and returns false when the connection cannot take a
                // command yet.
                if(!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) {
                    return false;
                }
                // Without IF EXISTS, this fails once the procedure has already been dropped.
                var query = "DROP PROCEDURE [customers].[GetCustomerByIDWithoutInstallation];";

                var t = DatabaseUtils.ExecuteNonQuery(connection,query);
                // Blocking here keeps ApplyUpdate synchronous; a faulted task surfaces as an
                // exception.
                t.Wait();
                return t.Result;

            } catch {
                return false;
            }
        }
        #endregion
    }
}
