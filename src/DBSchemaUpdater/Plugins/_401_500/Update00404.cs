/*
 * Adds an AACompanyCode column to the ElectronicProducts table and fills each row from its
 * installation. The rows are fetched before the ALTER, the column is added with a default of 0,
 * and each fetched row then gets one UPDATE that copies the code from Installations. Unlike the
 * three steps before it, the loop walks the fetched rows directly instead of building an ID list
 * first.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DBSchemaUpdaterCommon;
using SQLServerConnection = System.Data.SqlClient.SqlConnection;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._401_500
{
    public class Update00404 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                // Computed once from GuidUtils.DnsNamespace and the full type name, then cached;
                // the ID follows the class name.
                if (_Guid == default(Guid)) _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                return _Guid;
            }
        }

        private DateTime _ReleaseDateTime;
        public override string Description
        {
            get
            {
                return "Add field AACompanyCode to dbo.ElectronicProducts table ";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                // Step 405 does not read this table, so the relative order of this step and 405
                // does not change its outcome.
                return 404;
            }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime)) _ReleaseDateTime = new DateTime(2014, 11, 3);
                return _ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            // Shallow copy, with the cached ID and release date included.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // Returns false before any change if the connection is not ready.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

                // The rows are read before the ALTER, so they do not contain AACompanyCode; only
                // their ID is used below.
                var SQLQuery = string.Format(@"SELECT * FROM ElectronicProducts");
                Task<List<Dictionary<string, object>>> TaskQuery = DatabaseUtils.ExecuteQuery(connection, SQLQuery);
                TaskQuery.Wait();

                // DEFAULT 0 fills every existing row, which a NOT NULL column added to a table
                // that has rows needs; the loop then replaces the 0.
                SQLQuery = string.Format(@"ALTER TABLE {0} ADD AACompanyCode TINYINT NOT NULL DEFAULT 0;",
                    DatabaseUtils.GetDBTableName(@"ElectronicProducts"));
                DatabaseUtils.ExecuteNonQuery(connection, SQLQuery).Wait();

                foreach (var Results in TaskQuery.Result)
                {
                    // Example: product 20 with IDInstallation 2 takes installation 2's code. The
                    // cast requires an int ID, and an installation with no match gives NULL, which
                    // the NOT NULL column rejects; either way the step returns false.
                    SQLQuery = string.Format(@"UPDATE ElectronicProducts SET AACompanyCode = (SELECT installations.AACompanyCode
                             FROM Installations installations INNER JOIN ElectronicProducts electronicProducts ON
                             installations.ID = electronicProducts.IDInstallation WHERE electronicProducts.ID = {0}) WHERE ID = {1};",
                                (int)Results["ID"], (int)Results["ID"]);
                    DatabaseUtils.ExecuteNonQuery(connection, SQLQuery).Wait();
                }
                return true;
            }
            catch
            {
                // Any exception ends here as false; work already done is not reversed by this
                // method.
                return false;
            }
        }
    }
}
