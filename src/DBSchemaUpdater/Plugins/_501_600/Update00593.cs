/*
 * Adds three integer counter columns to SystemCounters in one ALTER TABLE, which String.Format
 * builds around the name that GetDBTableName returns. ApplyUpdate checks the connection, runs the
 * statement, waits for it and returns the result, and exceptions become false.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System.Data.SqlClient;

namespace DBSchemaUpdater.Plugins._501_600
{
    /// <summary>
    /// Schema step 593: adds three counter columns to SystemCounters.
    /// </summary>
    class Update00593 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Variables
        private Guid _Guid;
        private DateTime _ReleaseDateTime;
        #endregion

        #region Public Properties
        public override Guid ID
        {
            get
            {
                if(_Guid == default(Guid))
                {
                    // The ID is derived once from the full type name and cached in _Guid. An empty
                    // Guid means it has not been computed yet.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description { get { return "Alter table SystemCounters to add NextCKeySecurityUID, NextMasterCKeySecurityUID, NextSubMasterCKeySecurityUID"; } }

        public override int SchemaVersion { get { return 593; } }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if(_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2015, 2, 2);
                }
                return _ReleaseDateTime;
            }
        }
        #endregion

        #region Public Methods
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if(!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // The DEFAULT values seed existing rows: the first two counters start at 1 and the
                // sub-master counter starts at 8001. Changing them alters the first values handed
                // out after the upgrade.
                var updateStatement = String.Format(@"ALTER TABLE {0} ADD NextCKeySecurityUID INT NOT NULL DEFAULT 1, NextMasterCKeySecurityUID INT NOT NULL DEFAULT 1, 
                            NextSubMasterCKeySecurityUID INT NOT NULL DEFAULT 8001;", DatabaseUtils.GetDBTableName("SystemCounters"));

                // A populated table accepts NOT NULL only because each new column has a DEFAULT
                // that fills the existing rows. The statement has no existence check, so a second
                // run fails on the columns that are already there.
                var task = DatabaseUtils.ExecuteNonQuery(connection, updateStatement);
                task.Wait();
                return task.Result;
            }
            catch
            {
                // Every failure ends here as the same false, whether the table is missing or a
                // column already exists. The caller is not told which one happened.
                return false;
            }
        }
        #endregion
    }
}
