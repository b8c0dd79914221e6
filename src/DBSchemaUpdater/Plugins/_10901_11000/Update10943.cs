using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using Utilities;

namespace DBSchemaUpdater.Plugins._10901_11000
{
    /// <summary>
    /// Schema update 10943: adds two status columns to Systems.
    /// </summary>
    public class Update10943 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;

        /// <summary>
        /// Plugin unique Guid
        /// </summary>
        public override Guid ID
        {
            get
            {
                // The ID is derived from the type name on first use, so it is the same on every
                // run.
                if (_Guid.Equals(new Guid()))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace,
                        // ReSharper disable once PossibleNullReferenceException
                        this.GetType().ToString());
                }
                return _Guid;
            }
        }

        /// <summary>
        /// Description of action this plugin does
        /// </summary>
        public override string Description
        {
            get { return "Add ExportingInfo_CMX_Status and ExportingInfo_CMX_ResultCode to Systems table"; }
        }

        private DateTime _ReleaseDateTime;

        /// <summary>
        /// Database schema version of new database after running this updater plugin
        /// NOTES:
        /// SchemaVersion for each plugin must be unique and unrepeated and also unrelated with Database current version
        /// </summary>
        public override int SchemaVersion
        {
            // Unique version; the database reports it once the columns exist.
            get { return 10943; }
        }

        /// <summary>
        /// Release date of CloneSystem program having this plugin
        /// </summary>
        public override DateTime ReleaseDateTime
        {   
            get
            {
                // default(DateTime) means the release date has not been built yet.
                if (_ReleaseDateTime.Equals(new DateTime()))
                {
                    _ReleaseDateTime = new DateTime(2016, 5, 12);
                }
                return _ReleaseDateTime;
            }
        }

        public new IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        /// <summary>
        /// Applies database update
        /// </summary>
        /// <param name="connection">Connection instance to execite commands on</param>
        /// <returns>True for success, False for fail</returns>
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;
                // Both columns are NOT NULL with DEFAULT 0, so existing rows get 0 and the ALTER
                // succeeds on a table that already holds data. Running it a second time fails
                // because the columns already exist.
                string commandText = 
                    @"ALTER TABLE dbo.Systems ADD ExportingInfo_CMX_Status TinyInt not null DEFAULT 0, ExportingInfo_CMX_ResultCode int not null DEFAULT 0;";

                Task<bool> excuteTask = DatabaseUtils.ExecuteNonQuery(connection, commandText);
                excuteTask.Wait();
                // The task result is what the plugin reports.
                return excuteTask.Result;
            }
            catch
            {
                // Every exception is turned into a plain failure.
                return false;
            }
        }
    }
}
