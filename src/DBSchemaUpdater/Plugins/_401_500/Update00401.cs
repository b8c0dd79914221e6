/*
 * Adds an AACompanyCode column to the Downloaders table and fills it for each existing downloader
 * from the installation that downloader belongs to. ApplyUpdate first reads the IDs, then adds the
 * column with a default of 0, then runs one UPDATE per ID that copies the code from Installations.
 * ID, Description, SchemaVersion and ReleaseDateTime only describe the step; ApplyUpdate is the
 * only member that touches the database.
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
    public class Update00401 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                // Built on first read from GuidUtils.DnsNamespace and the full type name, then
                // kept in _Guid, with default(Guid) meaning not yet built. Renaming or moving the
                // class changes that input and so changes the ID.
                if (_Guid == default(Guid)) _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                return _Guid;
            }
        }

        private DateTime _ReleaseDateTime;
        public override string Description
        {
            get
            {
                return "Add field AACompanyCode to dbo.Downloaders table ";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                // Step 405 reads the codes this step writes, so this step has to run first.
                return 401;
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
            // Shallow copy: the clone starts with the same cached _Guid and _ReleaseDateTime.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // A connection that is not ready gives false before any SQL runs.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

                var SQLQuery = string.Format(@"SELECT * FROM Downloaders");
                Task<List<Dictionary<string, object>>> TaskQuery = DatabaseUtils.ExecuteQuery(connection, SQLQuery);
                TaskQuery.Wait();

                List<int> IDs = new List<int>();
                foreach (var Results in TaskQuery.Result)
                {
                    // The cast needs ID to come back as an int; any other type throws, and the
                    // step returns false.
                    IDs.Add((int)Results["ID"]);
                }

                // Adding a NOT NULL column to a table that already has rows needs the DEFAULT,
                // which gives every existing row 0 until the loop below sets the real code.
                SQLQuery = string.Format(@"ALTER TABLE {0} ADD AACompanyCode TINYINT NOT NULL DEFAULT 0;",
                    DatabaseUtils.GetDBTableName(@"Downloaders"));
                DatabaseUtils.ExecuteNonQuery(connection, SQLQuery).Wait();

                foreach (var id in IDs)
                {
                    // Example: downloader 7 with IDInstallation 3 gets the AACompanyCode of
                    // installation 3. If no installation matches, the subquery yields NULL, which
                    // the NOT NULL column rejects, so the step returns false.
                    SQLQuery = string.Format(@"UPDATE Downloaders SET AACompanyCode = (SELECT installations.AACompanyCode FROM Installations installations
                                 INNER JOIN Downloaders downloaders ON installations.ID = downloaders.IDInstallation WHERE downloaders.ID = {0}) WHERE ID = {1};",
                                id, id);
                    DatabaseUtils.ExecuteNonQuery(connection, SQLQuery).Wait();
                }
                return true;
            }
            catch
            {
                // Any exception lands here, including a faulted task that Wait rethrows. This
                // method does not undo statements that have already run.
                return false;
            }
        }
    }
}
