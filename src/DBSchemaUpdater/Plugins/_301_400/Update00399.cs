/*
 * Adds an int NextIDUser column to InstallationCounters as the update for schema version 399. The
 * column is NOT NULL with a default of 1. ApplyUpdate checks the connection, runs the single ALTER
 * TABLE, waits for it and returns its bool result. Any exception becomes false.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._301_400
{
    public class Update00399 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                // Derived from the full type name once and reused.
                if (_Guid == default(Guid))
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());

                return _Guid;
            }

        }
        /// <summary>
        /// Gets plugin description
        /// </summary>
        public override string Description => @"Alter table InstallationCounters with [NextIDUser]";

        /// <summary>
        /// Provides database schema version to which must be applied this change
        /// </summary>
        public override int SchemaVersion => 399;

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
                    // Because the new column is NOT NULL with a default, existing rows are filled
                    // with 1 instead of the ALTER being rejected. Running it a second time errors
                    // because the column already exists, and the catch turns that into false. The
                    // table name is resolved through GetDBTableName.
                    var query = $@"ALTER TABLE {DatabaseUtils.GetDBTableName("InstallationCounters")} ADD NextIDUser int NOT NULL DEFAULT 1";

                    var result = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, query);
                    // Blocks until the ALTER completes so the result is final.
                    result.Wait();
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
