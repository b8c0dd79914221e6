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
    public class Update10105 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
        public override string Description => "Change the [encryptionKeys.][CreateKeysAndVectors] t handle only varb"
            + "inaries of 32 bytes";

        /// <summary>
        /// Returns the plugin target schema version
        /// </summary>
        public override int SchemaVersion => 10105;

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

                // Every parameter defaults to NULL, so a caller may omit any key or vector, and
                // the matching column then gets NULL, provided the column allows it. The INSERT
                // matches values to columns by position, so both lists must keep the same order.
                // For example, swapping two names in one list would store a key in a vector
                // column. Each call adds exactly one row. ALTER fails if the procedure does not
                // exist.
                string command = @"ALTER PROCEDURE [encryptionKeys].[CreateKeysAndVectors]    
    @SecureFirmwareFixedKFwKey varbinary(32) = NULL,
    @SecureFirmwareFixedKFwVector varbinary(32) = NULL,
   @RemoteDesktopDownloaderFirmwareKey varbinary(32) = NULL,
    @RemoteDesktopDownloaderFirmwareVector varbinary(32) = NULL,
   @LauncherSourceKey varbinary(32) = NULL,
    @LauncherSourceVector varbinary(32) = NULL,
    @FunctionalityKey varbinary(32) = NULL,
    @FunctionalityVector varbinary(32) = NULL,
    @GenericKey varbinary(32) = NULL,
    @GenericVector varbinary(32) = NULL
AS
BEGIN
   SET NOCOUNT ON;
    INSERT INTO dbo.EncryptionKeys(SecureFirmwareFixedKFwKey, SecureFirmwareFixedKFwVector, "
                    + @"RemoteDesktopDownloaderFirmwareKey, RemoteDesktopDownloaderFirmwareVector, 
LauncherSourceKey, LauncherSourceVector, FunctionalityKey, FunctionalityVector, GenericKey, GenericVector)
   VALUES (@SecureFirmwareFixedKFwKey, @SecureFirmwareFixedKFwVector, @RemoteDesktopDownloaderFirmwareKey, @R"
                    + @"emoteDesktopDownloaderFirmwareVector, @LauncherSourceKey, 
@LauncherSourceVector, @FunctionalityKey, @FunctionalityVector, @GenericKey, @GenericVector)   
END;";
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
