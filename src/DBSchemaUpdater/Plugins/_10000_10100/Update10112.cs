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
    public class Update10112 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
        public override string Description => "Delete the [encryptionKeys.][GetGenericVector]";

        /// <summary>
        /// Returns the plugin target schema version
        /// </summary>
        public override int SchemaVersion => 10112;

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
            // types, so the clone keeps any values already computed, and later changes to one copy
            // do not reach the other.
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
                // When the connection is not ready, this returns false before any SQL runs, so a
                // failed precondition looks the same to the caller as a failed statement.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // DROP PROCEDURE without an existence check raises an error if the procedure is
                // already gone, so a second run of this step reports false.
                string command = $@"DROP PROCEDURE [encryptionKeys].[GetGenericVector];";
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, command);
                // This blocks until the command finishes. A fault surfaces here wrapped in an
                // AggregateException, which the catch below turns into false.
                task.Wait();
                return task.Result;
            }
            catch
            {
                // Every exception, including faults from the executed command, becomes false, and
                // nothing about the cause is kept.
                return false;
            }
        }
    }
}
