/*
 * Renames the AAKeys column AAKeyType to KeyType as schema step 10368. ApplyUpdate runs the rename
 * over the supplied connection and reports success as a bool.
 */
using System;
using Interfaces.Entities.AdminTool;
using System.Data.SqlClient;
using System.Threading.Tasks;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10300_10400
{
    /// <summary>
    /// Change the name of AAKeyType column to KeyType
    /// </summary>
    public class Update10368 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;

        #region DatabaseUpdatePluginBase overrides

        /// <summary>
        /// The ID is computed once from the full type name and then cached in _Guid.
        /// </summary>
        public override Guid ID => _Guid == default(Guid) ? _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString()) : _Guid;
        public override string Description => "Rename AAKeyType to KeyType on AAKeys table";
        public override int SchemaVersion => 10368;
        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime => _ReleaseDateTime == default(DateTime) ?
                                                _ReleaseDateTime = new DateTime(2015, 12, 4) : _ReleaseDateTime;
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // When the connection is not ready, the step returns false before anything is
                // renamed.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // sp_RENAME is called without EXEC, which T-SQL accepts only as the first
                // statement of a batch, so nothing may be placed before it. The rename does not
                // rewrite stored procedures that still name AAKeyType; steps 10370 and 10371 alter
                // two of them to use KeyType. Running this step again fails because the old column
                // name no longer exists.
                string query = @"sp_RENAME 'AAKeys.AAKeyType' , 'KeyType', 'COLUMN';";

                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, query);
                // This waits synchronously. A faulted task throws here, and the catch turns that
                // into false.
                task.Wait();

                return task.Result;
            }
            catch
            {
                return false;
            }
        }

        #endregion

        bool IDatabaseUpdatePlugin.Applied
        {
            get { return base.Applied; }
            set { base.Applied = value; }
        }

        DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            get { return base.AppliedDateTime; }
            set { base.AppliedDateTime = value; }
        }
    }
}
