/*
 * Adds an auto-numbered RecordVersion column to the Users table as schema step 10367. ApplyUpdate
 * runs the ALTER statement and reports success as a bool, alongside the usual ID, description and
 * release-date metadata.
 */
using System;
using Interfaces.Entities.AdminTool;
using System.Data.SqlClient;
using System.Threading.Tasks;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10300_10400
{
    /// <summary>
    /// Add the RecordVersion column to the Users table
    /// </summary>
    public class Update10367 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;

        #region DatabaseUpdatePluginBase overrides

        /// <summary>
        /// The ID is computed once from the full type name and cached for later reads.
        /// </summary>
        public override Guid ID => _Guid == default(Guid) ? _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString()) : _Guid;
        public override string Description => "Add RecordVersion field in Users";
        public override int SchemaVersion => 10367;
        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime => _ReleaseDateTime == default(DateTime) ?
                                                _ReleaseDateTime = new DateTime(2015, 12, 3) : _ReleaseDateTime;
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // When the connection is not ready, the step fails with false before the table is
                // touched.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // IDENTITY(1,1) makes SQL Server fill existing rows and every later insert with
                // increasing values starting at 1, so callers never supply RecordVersion. A second
                // run fails because the column already exists.
                string query = @"ALTER TABLE Users ADD RecordVersion INt IDENTITY(1,1) NOT NULL;";

                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, query);
                // This blocks until the command completes. An error raised here or earlier is
                // caught and reported as false.
                task.Wait();

                return task.Result;
            }
            catch
            {
                return false;
            }
        }

        #endregion

        bool IDatabaseUpdatePlugin.Applied
        {
            get { return base.Applied; }
            set { base.Applied = value; }
        }

        DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            get { return base.AppliedDateTime; }
            set { base.AppliedDateTime = value; }
        }
    }
}
