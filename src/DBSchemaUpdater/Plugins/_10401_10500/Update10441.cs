/*
 * Defines a schema update step that drops the index Users_IND_IDInstallation_ID from dbo.Users.
 * The plugin reports SchemaVersion 10441 and lazily computes and caches its ID and release date.
 * ApplyUpdate sends the single DROP INDEX statement and waits for the result.
 */
using System;
using System.Data.Common;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10401_10500
{
    public class Update10441 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        public Update10441() : base() { }
        private Guid _Guid = new Guid();
        public override Guid ID { get { if (_Guid == default(Guid)) { _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString()); } return _Guid; } }
        public override string Description
        {
            get
            {
                return "Drop Index Users_IND_IDInstallation_ID to recreate clustered ";
            }
        }
        public override int SchemaVersion
        {
            get
            {

                return 10441;
            }
        }

        private DateTime _ReleaseDateTime = new DateTime();
        public override DateTime ReleaseDateTime { get { if (_ReleaseDateTime == default(DateTime)) { _ReleaseDateTime = new DateTime(2015,12,29); } return _ReleaseDateTime; } }
        public IDatabaseUpdatePlugin Clone()
        {
            // This is a shallow copy, so the cached _Guid and _ReleaseDateTime values are copied
            // as they stand.
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) { return false; }

                // DROP INDEX fails when no index with this name exists on dbo.Users. An exception
                // from that failure ends in the catch, which returns false.
                string query = @"DROP INDEX [Users_IND_IDInstallation_ID] ON [dbo].[Users] ;";
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, query);
                // Blocking on the task makes ApplyUpdate synchronous and lets task.Result be read
                // without waiting again.
                task.Wait();
                return task.Result;

            }
            catch
            {
                return false;
            }
        }
    }
}
