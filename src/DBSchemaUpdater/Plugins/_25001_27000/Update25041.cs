/*
 * Adds a non-null tinyint LicenseSettings_Mode column to the Installations table, as one numbered
 * step of the schema updater. The runner reads the plugin's lazily cached identity, its version
 * number and its release date. ApplyUpdate checks the connection first, then runs one ALTER TABLE
 * and blocks until it completes.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._25001_27000
{
    public class Update25041 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// Cached identity. Guid.Empty means it has not been computed yet.
        /// </summary>
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "Add LicenseSettings_Mode column to Installations";
            }
        }

        private DateTime _ReleaseDateTime;
        public override int SchemaVersion
        {
            get
            {
                return 25041;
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
        /// Memberwise copy. Both cached fields are copied along with the object.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // This gate returns false before any SQL runs.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }
                // Because the column is NOT NULL with a DEFAULT, SQL Server fills every existing
                // row with 2. Without the default, the ALTER would fail on a table that already
                // holds rows. The statement has no existence check, so the server rejects a second
                // run.
                string LSQLStatement = @"ALTER TABLE Installations Add LicenseSettings_Mode tinyint not null default 2;";
                var result = DatabaseUtils.ExecuteNonQuery(connection, LSQLStatement);
                // Synchronous wait on the returned task. Its bool result becomes the method's
                // result.
                result.Wait();
                return result.Result;
            }
            catch
            {
                // Any exception, including one from a rejected ALTER, is turned into false.
                return false;
            }
        }
    }
}
