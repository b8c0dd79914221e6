/*
 * Creates a new [customers].[GetCustomerByID] procedure as schema step 10057. It runs after step
 * 10055 dropped the old one. The procedure returns every column of the customers table for one ID.
 * ApplyUpdate builds the SQL, runs it and maps any exception to false.
 */
using System;
using System.IO;
using System.Security.Cryptography;

using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10000_10100 {
    public class Update10057:DatabaseUpdatePluginBase,IDatabaseUpdatePlugin {
        #region fields
        private Guid _Guid;
        private DateTime _ReleaseDateTime;
        #endregion
        #region implementation of DatabaseUpdatePluginBase
        public override Guid ID {
            get {
                // The ID comes from the full type name and is cached after the first read.
                if(this._Guid == default(Guid)) {
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return this._Guid;
            }
        }

        public override string Description {
            get {
                return "Create the [customers].[GetCustomerByID] stored procedure";
            }
        }

        public override int SchemaVersion {
            get {
                return 10057;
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
                // The table name comes from GetDBTableName("Customers") and is inserted with
                // string.Format. @ID defaults to 0, so a call without an argument looks up ID 0.
                // CREATE PROCEDURE must stand alone in its batch, as it does here. It fails if a
                // procedure with this name already exists.
                var query = string.Format("CREATE PROCEDURE [customers].[GetCustomerByID]   \r\n    @ID int = 0\r\n    AS\r\n   SET NOCOUNT ON;\r\n    SELECT * FROM {0} WHERE ID = @ID;", DatabaseUtils.GetDBTableName("Customers"));

                var t = DatabaseUtils.ExecuteNonQuery(connection,query);
                // A faulted task makes Wait throw; the catch converts that to false.
                t.Wait();
                return t.Result;

            } catch {
                return false;
            }
        }
        #endregion
    }
}
