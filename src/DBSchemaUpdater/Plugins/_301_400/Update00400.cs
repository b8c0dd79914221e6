/*
 * Moves the NextIDUser counter from Counters into InstallationCounters and drops it from Counters,
 * as the update for schema version 400. It relies on the NextIDUser column that the schema version
 * 399 update adds. The copy and the drop run as two waited batches, so the value is read before
 * the column disappears. A failed connection check or any exception gives false.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._301_400
{
    public class Update00400 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// Cache for ID, set on its first read.
        /// </summary>
        private Guid _Guid;
        private DateTime _ReleaseDateTime;
        /// <summary>
        ///  Gets an updater plugin Unique ID to prevent duplicities.
        /// </summary>
        public override Guid ID
        {
            get
            {
                // Computed from the full type name on first read.
                if (_Guid == default(Guid))
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());

                return _Guid;
            }

        }
        /// <summary>
        /// Gets plugin description
        /// </summary>
        public override string Description => @"Copy the NextIDUser value from Counters table to InstallationCounters and removes the NextIDUser column from Counters table";

        /// <summary>
        /// Provides database schema version to which must be applied this change
        /// </summary>
        public override int SchemaVersion => 400;

        /// <summary>
        /// Gets the plugin implementation date
        /// </summary>
        public override DateTime ReleaseDateTime => _ReleaseDateTime == default(DateTime) ? (_ReleaseDateTime = new DateTime(2014, 11, 3)) : _ReleaseDateTime;


        #region Public Methods


        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        #endregion

        public override bool ApplyUpdate(Object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                try
                {
                    // Every InstallationCounters row receives the single value from Counters. The
                    // subquery errors if Counters holds more than one row.
                    var query = $@"Update InstallationCounters SET NextIDUser = (SELECT NextIDUser FROM Counters)";

                    // Must complete before the drop below, because that drop removes the source
                    // column.
                    DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, query).Wait();

                    // The drop errors if a constraint or index still references the column, and
                    // the catch returns false for that error.
                    query = $@"ALTER TABLE {DatabaseUtils.GetDBTableName("Counters")} DROP COLUMN NextIDUser;";
                    var result = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, query);
                    result.Wait();
                    // Only this drop's bool reaches the caller.
                    return result.Result;
                }
                catch
                { return false; }

            }
            catch
            {
                return false;
            }

        }

    }
}
