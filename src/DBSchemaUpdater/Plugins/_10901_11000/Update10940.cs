using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10901_11000
{
    /// <summary>
    /// Schema update 10940: gives PublishingRequests a unique clustered index on
    /// PublishingRequestID.
    /// </summary>
    public class Update10940 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;

        /// <summary>
        /// Plugin unique Guid
        /// </summary>
        public override Guid ID
        {
            get
            {
                // The ID is derived from the type name the first time it is read.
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
            get { return @"Create main index for the table PublishingRequests"; }
        }

        private DateTime _ReleaseDateTime;

        /// <summary>
        /// Database schema version of new database after running this updater plugin
        /// NOTES:
        /// SchemaVersion for each plugin must be unique and unrepeated and also unrelated with Database current version
        /// </summary>
        public override int SchemaVersion
        {
            // Must run after 10938 has created the table and before the nonclustered indexes in
            // 10941 and 10942.
            get { return 10940;}
        }

        /// <summary>
        /// Release date of CloneSystem program having this plugin
        /// </summary>
        public override DateTime ReleaseDateTime
        {
            get
            {
                // default(DateTime) means the release date is not cached yet.
                if (_ReleaseDateTime.Equals(new DateTime()))
                {
                    _ReleaseDateTime = new DateTime(2016, 5, 12);
                }
                return _ReleaseDateTime;
            }
        }

        public new IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin) MemberwiseClone();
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
               if(!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                   return false;
                // UNIQUE makes any duplicate PublishingRequestID fail the build. The table has no
                // primary key, so this index becomes its clustered order.
                string commandText =
                    @"CREATE UNIQUE CLUSTERED INDEX [PublishingRequests_IND_PublishingRequestID] ON [dbo].[PublishingRequests]
(
   [PublishingRequestID] ASC
);";

                Task<bool> excuteTask = DatabaseUtils.ExecuteNonQuery(connection, commandText);
                excuteTask.Wait();
                // The execution result is the plugin's result.
                return excuteTask.Result;
            }
            catch
            {
                // Any exception is reported as failure.
                return false;
            }
        }
    }
}
