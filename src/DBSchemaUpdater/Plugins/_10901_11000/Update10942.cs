using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using Utilities;

namespace DBSchemaUpdater.Plugins._10901_11000
{
    /// <summary>
    /// Schema update 10942: adds a nonclustered index on RequestDateTime to PublishingRequests.
    /// </summary>
    public class Update10942 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;

        /// <summary>
        /// Plugin unique Guid
        /// </summary>
        public override Guid ID
        {
            get
            {
                // An empty Guid triggers a one-time, name-based ID derived from the type name.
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
            get { return "Create of indexes for the table PublishingRequests"; }
        }

        private DateTime _ReleaseDateTime;

        /// <summary>
        /// Database schema version of new database after running this updater plugin
        /// NOTES:
        /// SchemaVersion for each plugin must be unique and unrepeated and also unrelated with Database current version
        /// </summary>
        public override int SchemaVersion
        {
            // Unique version; it follows 10941 and 10940, which build the other indexes on the
            // same table.
            get { return 10942; }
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
                // The table name comes from GetDBTableName rather than being written out.
                // DROP_EXISTING = OFF makes the statement fail if the index already exists.
                string sCommandText =
                   string.Format(@"CREATE NONCLUSTERED INDEX [PublishingRequest_IND_RequestDateTime] ON {0} 
(
   [RequestDateTime] ASC
)WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, SORT_IN_TEMPDB = OFF, IGNORE_DUP_KEY = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY];",
                        DatabaseUtils.GetDBTableName("PublishingRequests"));
                Task<bool> excuteTask = DatabaseUtils.ExecuteNonQuery(connection, sCommandText);
                excuteTask.Wait();
                // The result of the awaited execution becomes the plugin's outcome.
                return excuteTask.Result;
            }
            catch
            {
                // Any exception, including one wrapped by Wait, is reported as false.
                return false;
            }
        }
    }
}
