/*
 * Adds the KeyMode column to the AAKeys table as schema step 10369. ApplyUpdate executes it
 * synchronously and returns success or failure as a bool.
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
    /// Add the new column KeyMode
    /// </summary>
    public class Update10369 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;

        #region DatabaseUpdatePluginBase overrides

        /// <summary>
        /// The ID is computed once from the full type name and cached for later reads.
        /// </summary>
        public override Guid ID => _Guid == default(Guid) ? _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString()) : _Guid;
        public override string Description => "Add KeyMode field to AAKeys table";
        public override int SchemaVersion => 10369;
        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime => _ReleaseDateTime == default(DateTime) ?
                                                _ReleaseDateTime = new DateTime(2015, 12, 4) : _ReleaseDateTime;
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // Without a ready connection, the step returns false before any SQL is sent.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // NOT NULL with DEFAULT 0 lets the column be added to a table that already holds
                // rows. Existing rows receive 0, and inserts that omit KeyMode also get 0. The
                // default constraint gets a system-generated name. A second run fails because the
                // column exists.
                string query = @"ALTER TABLE AAKeys ADD KeyMode tinyint NOT NULL DEFAULT 0;";

                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, query);
                // This blocks on the command. Any failure it raises is caught below and reported
                // as false.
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
