using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using Utilities;

namespace DBSchemaUpdater.Plugins._10901_11000
{
    /// <summary>
    /// Schema update 10941: adds a nonclustered index on (UserIDInstallation, UserID) to
    /// PublishingRequests.
    /// </summary>
    public class Update10941 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;

        /// <summary>
        /// Plugin unique Guid
        /// </summary>
        public override Guid ID
        {
            get
            {
                // The ID is built once from the type name, so it is stable across runs.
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
            // Unique version, applied after 10940 has created the clustered index.
            get { return 10941; }
        }

        /// <summary>
        /// Release date of CloneSystem program having this plugin
        /// </summary>
        public override DateTime ReleaseDateTime
        {   
            get
            {
                // default(DateTime) marks the release date as unset.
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
                // UserIDInstallation comes first, so the index also serves lookups on that column
                // alone. With DROP_EXISTING = OFF, the statement fails if the index is already
                // present.
                string sCommandText = 
                   string.Format(@"CREATE NONCLUSTERED INDEX [PublishingRequest_IND_USERIDInstallation_USERID] ON {0} 
(
   [UserIDInstallation] ASC,
   [UserID] ASC
)WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, SORT_IN_TEMPDB = OFF, IGNORE_DUP_KEY = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY];",
                        DatabaseUtils.GetDBTableName("PublishingRequests"));

                Task<bool> excuteTask = DatabaseUtils.ExecuteNonQuery(connection, sCommandText);
                excuteTask.Wait();
                // Blocks until the index has been built and returns the server result.
                return excuteTask.Result;
            }
            catch
            {
                // All exceptions collapse to false.
                return false;
            }
        }
    }
}
