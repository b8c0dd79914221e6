/*
 * Creates a table of nullable binary key and vector columns if no table of that name is present.
 * ApplyUpdate verifies the connection, runs the guarded CREATE TABLE batch through
 * DatabaseUtils.ExecuteNonQuery, waits for it and returns the task's boolean result, mapping any
 * exception to false. The identifier and release time are computed lazily and kept in the private
 * fields.
 */
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._10000_10100
{
    public class Update10065 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        /// <summary>
        /// Return the Unique ID that represents this class
        /// </summary>
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }

        /// <summary>
        /// Return the Update's description
        /// </summary>
        public override string Description
        {
            get { return @"CREATE TABLE EncryptionKeys"; }
        }

        /// <summary>
        /// Return the version this update represents.
        /// </summary>
        public override int SchemaVersion
        {
            get { return 10065; }
        }

        /// <summary>
        /// The UTC release DateTime
        /// </summary>
        public override DateTime ReleaseDateTime
        {
            get
            {
                // The release time is filled on first read and cached. As with ID, the default
                // value marks a field that has not been computed yet.
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2015, 7, 16);
                }
                return _ReleaseDateTime;
            }
        }

        /// <summary>
        /// Make a shallow copy of this object
        /// </summary>
        /// <returns></returns>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        /// <summary>
        /// Apply the juicy updates to the DB.
        /// </summary>
        /// <param name="connection">The connection to desktopDB</param>
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                //Verify connection state
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    // Returning here skips execution entirely, so the table is not created and the
                    // caller sees the same false as a failed command.
                    return false;
                }

                // The existence check matches TABLE_NAME only, in any schema, so a second run
                // skips the CREATE instead of failing on a duplicate table. Each column holds up
                // to 2000 bytes or NULL. The table has no key, so nothing limits how many rows it
                // holds.
                string strSQLCommand =
                    @"IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES 
           WHERE TABLE_NAME = N'EncryptionKeys')
BEGIN
  CREATE TABLE EncryptionKeys(
    [SecureFirmwareFixedKFwKey] [varbinary](2000) NULL,
    [SecureFirmwareFixedKFwVector] [varbinary](2000) NULL,
   [RemoteDesktopDownloaderFirmwareKey] [varbinary](2000) NULL,
    [RemoteDesktopDownloaderFirmwareVector] [varbinary](2000) NULL,
   [LauncherSourceKey] [varbinary](2000) NULL,
    [LauncherSourceVector] [varbinary](2000) NULL,
    [FunctionalityKey] [varbinary](2000) NULL,
    [FunctionalityVector] [varbinary](2000) NULL,
    [GenericKey] [varbinary](2000) NULL,
    [GenericVector] [varbinary](2000) NULL
)
END";
                var nonQueryExecutionTask = DatabaseUtils.ExecuteNonQuery(connection, strSQLCommand);
                nonQueryExecutionTask.Wait();
                return nonQueryExecutionTask.Result;
            }
            catch
            {
                return false;
            }
        }
    }
}
