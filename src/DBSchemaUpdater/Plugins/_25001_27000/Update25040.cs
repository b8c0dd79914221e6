/*
 * Sets DefaultLicenseSettings_Years to 1 on every row of the Configuration table, as one numbered
 * step of the schema updater. The plugin gives the runner a cached identity, a schema version and
 * a fixed release date. ApplyUpdate checks the connection, runs a single SQL statement
 * synchronously and reports the outcome as a bool.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._25001_27000
{
    public class Update25040 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// Cache for ID. The all-zero Guid doubles as the "not computed yet" marker.
        /// </summary>
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    // The value is built from the namespace constant and the full type name, so
                    // renaming or moving the class changes its input.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "Update DefaultLicenseSettings_Years column to Configuration to default 1";
            }
        }

        private DateTime _ReleaseDateTime;
        public override int SchemaVersion
        {
            get
            {
                return 25040;
            }
        }
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2017, 3, 6);
                }
                return _ReleaseDateTime;
            }
        }

        /// <summary>
        /// Shallow copy. The cached _Guid and _ReleaseDateTime carry over to the clone, so it does
        /// not recompute them.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // When the connection is not ready, this returns false without touching the
                // database. That is the same value a failed statement gives.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }
                // There is no WHERE clause, so every existing row is overwritten with 1 whatever
                // it held before.
                string LSQLStatement = @"UPDATE Configuration SET DefaultLicenseSettings_Years = 1;";
                var result = DatabaseUtils.ExecuteNonQuery(connection, LSQLStatement);
                // Blocks until the statement finishes. A failure raised as an exception from Wait
                // or Result is caught below.
                result.Wait();
                return result.Result;
            }
            catch
            {
                return false;
            }
        }
    }
}
