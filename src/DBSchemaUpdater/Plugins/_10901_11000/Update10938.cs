using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10901_11000
{
    /// <summary>
    /// Schema update 10938: creates the PublishingRequests table that updates 10940 to 10942 then
    /// index.
    /// </summary>
    public class Update10938: DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;

        /// <summary>
        /// Plugin unique Guid
        /// </summary>
        public override Guid ID
        {
            get
            {
                // The ID is derived once from the type name and cached.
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
            get { return "CREATE TABLE PublishingRequests"; }
        }

        private DateTime _ReleaseDateTime;

        /// <summary>
        /// Database schema version of new database after running this updater plugin
        /// NOTES:
        /// SchemaVersion for each plugin must be unique and unrepeated and also unrelated with Database current version
        /// </summary>
        public override int SchemaVersion
        {
            // Must come before 10940, 10941 and 10942, which index this table.
            get { return 10938;}
        }

        /// <summary>
        /// Release date of CloneSystem program having this plugin
        /// </summary>
        public override DateTime ReleaseDateTime
        {
            get
            {
                // default(DateTime) marks the cached date as unset.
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
                // PublishingRequestID is an IDENTITY starting at 1. ProcessedDateTime is the only
                // nullable column, left empty until a request is processed. ResultCode defaults to
                // 0 and CYMENEX to an empty string. The statement fails if the table already exists.
                string commandText =
                    @"CREATE TABLE [dbo].[PublishingRequests](
   [PublishingRequestID] [int] NOT NULL Identity (1,1),
   [SystemIDInstallation] [int] NOT NULL,
   [SystemID] [int] NOT NULL,
   [RequestDateTime] [datetime2](3) NOT NULL,
   [UserIDInstallation] [int] NOT NULL,
    [UserID] [int] NOT NULL,
   [Status] [tinyint] NOT NULL,
   [ProcessedDateTime] [datetime2](3),
   [ResultCode] [int] NOT NULL   DEFAULT ((0)),
    [CYMENEX] char(15) NOT NULL DEFAULT(''));";

                Task<bool> excuteTask = DatabaseUtils.ExecuteNonQuery(connection, commandText);
                excuteTask.Wait();
                // Blocks until the table has been created.
                return excuteTask.Result;
            }
            catch
            {
                // Any exception becomes false.
                return false;
            }
        }
    }
}
