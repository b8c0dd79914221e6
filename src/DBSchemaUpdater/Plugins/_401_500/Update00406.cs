/*
 * Adds an AACompanyCode column to the Configuration table and sets every row to the company code
 * that appears most often among installations. The most common code is queried first, then the
 * column is added with a default of 0, then one UPDATE writes that code to all rows. The result
 * comes from that final UPDATE, or false if the connection is not ready or a call throws.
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
    public class Update00406 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                // Built once from GuidUtils.DnsNamespace and the full type name and cached, so a
                // renamed class gets a new ID.
                if (_Guid == default(Guid)) _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                return _Guid;
            }
        }

        private DateTime _ReleaseDateTime;
        public override string Description
        {
            get
            {
                return "Add field AACompanyCode to dbo.Configuration table ";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                // Installations already has AACompanyCode when this runs; this step only reads it.
                return 406;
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
            // Shallow copy that includes the cached ID and release date.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // An unready connection gives false before the Installations query.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

                // Example: codes 1, 1, 2 give counts of 2 and 1, so TOP 1 returns 1. When counts
                // tie, the ORDER BY does not decide which code comes first.
                var SQLQuery = string.Format(@"SELECT TOP 1 AACompanyCode, COUNT (AACompanyCode) maximum FROM Installations GROUP BY AACompanyCode ORDER BY maximum DESC");
                Task<List<Dictionary<string, object>>> TaskQuery = DatabaseUtils.ExecuteQuery(connection, SQLQuery);
                TaskQuery.Wait();

                List<byte> MostRepeated = new List<byte>();
                foreach (var Results in TaskQuery.Result)
                {
                    // A tinyint reads back as a byte; any other type throws. Because of TOP 1, the
                    // list holds at most one entry.
                    MostRepeated.Add((byte)Results["AACompanyCode"]);
                }

                // DEFAULT 0 gives existing rows a value for the NOT NULL column.
                SQLQuery = string.Format(@"ALTER TABLE {0} ADD AACompanyCode TINYINT NOT NULL DEFAULT 0;",
                    DatabaseUtils.GetDBTableName(@"Configuration"));
                DatabaseUtils.ExecuteNonQuery(connection, SQLQuery).Wait();

                // If there are no installations, the list is empty and every row keeps the
                // column default of 0.
                if (MostRepeated.Count == 0) return true;
                // Every Configuration row gets the same code; there is no WHERE clause.
                SQLQuery = string.Format(@"UPDATE Configuration SET AACompanyCode = {0};", MostRepeated[0]);
                Task<bool> TaskSQLQuery = DatabaseUtils.ExecuteNonQuery(connection, SQLQuery);
                TaskSQLQuery.Wait();
                
                // This UPDATE's bool is the step's result, unlike the ALTER's, which is waited on
                // but not read.
                return TaskSQLQuery.Result;
            }
            catch
            {
                return false;
            }
        }
    }
}
