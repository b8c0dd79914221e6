/*
 * Adds an AACompanyCode column to ElectronicProductsBinaryData and fills each row from a
 * bootloader, downloader or firmware, chosen by the row's ElectronicProductBinaryType. It reads
 * all rows, adds the column with a default of 0, and then runs one UPDATE per row whose CASE picks
 * the source table. It relies on the columns that earlier steps added to those three tables.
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
    public class Update00405 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                // Derived once from GuidUtils.DnsNamespace and the full type name and cached, so
                // it changes only if the class is renamed or moved.
                if (_Guid == default(Guid)) _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                return _Guid;
            }
        }

        private DateTime _ReleaseDateTime;
        public override string Description
        {
            get
            {
                return "Add field AACompanyCode to dbo.ElectronicProductsBinaryData table ";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                // This number is higher than 401 to 403, the steps whose columns this one reads.
                return 405;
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
            // Shallow copy that keeps the cached ID and release date.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // No SQL runs, and the result is false, if the connection is not ready.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

                // Only the ID of each fetched row is used; the type is read by the UPDATE itself.
                var SQLQuery = string.Format(@"SELECT * FROM ElectronicProductsBinaryData");
                Task<List<Dictionary<string, object>>> TaskQuery = DatabaseUtils.ExecuteQuery(connection, SQLQuery);
                TaskQuery.Wait();

                // The DEFAULT lets the NOT NULL column be added to a table that has rows, and it
                // gives them 0 before the loop.
                SQLQuery = string.Format(@"ALTER TABLE {0} ADD AACompanyCode TINYINT NOT NULL DEFAULT 0;",
                    DatabaseUtils.GetDBTableName(@"ElectronicProductsBinaryData"));
                DatabaseUtils.ExecuteNonQuery(connection, SQLQuery).Wait();

                // A row's ID is the ID of the bootloader, downloader or firmware its type names, whose
                // company code steps 401-403 filled. When no such row has that ID, the subquery yields
                // NULL, the update fails, and the step returns false.
                foreach (var Results in TaskQuery.Result)
                {
                    // Example: a row with ID 5 and type 2 takes the code of downloader 5. A type
                    // other than 1, 2 or 3 matches no WHEN, so the CASE gives NULL and the step
                    // fails in the same way.
                    SQLQuery = string.Format(@"UPDATE ElectronicProductsBinaryData SET AACompanyCode = CASE ElectronicProductBinaryType
                             WHEN 1 THEN (SELECT AACompanyCode FROM Bootloaders WHERE ID = {0}) WHEN 2 THEN (SELECT AACompanyCode FROM Downloaders WHERE ID = {0})
                             WHEN 3 THEN (SELECT AACompanyCode FROM Firmwares WHERE ID = {0}) END WHERE ID = {1};",
                                (int)Results["ID"], (int)Results["ID"]);
                    DatabaseUtils.ExecuteNonQuery(connection, SQLQuery).Wait();
                }
                return true;
            }
            catch
            {
                // Any exception, including an invalid cast of ID, becomes false here; earlier
                // statements are not undone by this method.
                return false;
            }
        }
    }
}
