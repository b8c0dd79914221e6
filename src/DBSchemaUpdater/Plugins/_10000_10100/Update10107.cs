namespace DBSchemaUpdater.Plugins._10000_10100
{
    using System;
    using System.Threading.Tasks;
    using DBSchemaUpdaterCommon;
    using DBSchemaUpdater.Utils.Misc;
    using Interfaces.Entities.AdminTool;

    /// <summary>
    /// DBSchema updater Plugin class
    /// </summary>
    public class Update10107 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// Internal Guid
        /// </summary>
        private Guid _Guid;

        /// <summary>
        /// Internal release date time
        /// </summary>
        private DateTime _ReleaseDateTime;

        /// <summary>
        /// Returns the plugin guid
        /// </summary>
        public override Guid ID => this._Guid == default(Guid)
            ? this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString())
            : this._Guid;

        /// <summary>
        /// Returns the plugin description
        /// </summary>
        public override string Description => "Rename the [encryptionKeys.][GetGenericKey]";

        /// <summary>
        /// Returns the plugin target schema version
        /// </summary>
        public override int SchemaVersion => 10107;

        /// <summary>
        /// Returns the plugin version release date
        /// </summary>
        public override DateTime ReleaseDateTime => this._ReleaseDateTime == default(DateTime)
            ? this._ReleaseDateTime = new DateTime(2015, 7, 20)
            : this._ReleaseDateTime;

        /// <summary>
        /// Clone the plugin
        /// </summary>
        /// <returns>A plugin clone</returns>
        public IDatabaseUpdatePlugin Clone()
        {
            // MemberwiseClone makes a shallow copy. The cached ID and release date are value
            // types, so the clone keeps values already computed, and the two copies stay
            // independent.
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        /// <summary>
        /// Apply the update
        /// </summary>
        /// <param name="connection">Database connection object</param>
        /// <returns>True if the update is successfully applied, false otherwise</returns>
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // When the connection is not ready, this returns false before any SQL runs, the
                // same result as a failed statement.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // sp_rename takes the schema-qualified current name but only the bare new name.
                // Putting the schema in the second argument would make it part of the name. The
                // call fails once the old name no longer exists, so a rerun reports false.
                string command = @"sp_rename 'encryptionKeys.GetGenericKey', 'GetGenericKeyInformation';";
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, command);
                // This blocks until the command finishes. A fault arrives wrapped in an
                // AggregateException and becomes false below.
                task.Wait();
                return task.Result;
            }
            catch
            {
                // Every exception becomes false, and the cause is not kept.
                return false;
            }
        }
    }
}
