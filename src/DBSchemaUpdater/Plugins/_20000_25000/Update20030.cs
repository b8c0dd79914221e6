/*
 * Replaces the body of the stored procedure
 * [configuration].[SetConfigurationCLIQPreparationSettings] so that it also writes the WallPD and
 * MobilePD bootloader columns that Update20028 adds to Configuration. The class reports its
 * identity, schema version and release date through lazily cached properties. ApplyUpdate checks
 * the connection, sends one ALTER PROCEDURE batch, blocks until it finishes and turns every
 * failure into false. Because the batch alters rather than creates, the procedure must already
 * exist, and both bootloader columns must be present when it runs.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using Optional;


namespace DBSchemaUpdater.Plugins._20000_25000
{
    /// <summary>
    /// Change the stored procedure [configuration].[SetConfigurationCLIQPreparationSettings] to handle both bootloaders
    /// </summary>   
    public class Update20030 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// Starts as the empty Guid and is filled on the first read of ID, so the identifier is
        /// built only once per instance.
        /// </summary>
        private Guid _Guid;
        /// <summary>
        ///     Unique identifier of this scriptUpdater.
        /// </summary>
        public override Guid ID
        {
            // The identifier comes from the runtime type name, so renaming or moving the class
            // changes the ID this update is known by.
            get { return _Guid == default(Guid) ? _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString()) : _Guid; }
        }

        /// <summary>
        /// Description of this script updater.
        /// </summary>
        public override string Description
        {
            get { return "Change the stored procedure [configuration].[SetConfigurationCLIQPreparationSettings] to handle both bootloaders and RemotePD firmwares"; }
        }

        /// <summary>
        ///   Schema version of target database that increases with this update.
        /// </summary>
        public override int SchemaVersion
        {
            get { return 20030; }
        }

        private DateTime _ReleaseDateTime;
        /// <summary>
        ///     Returns the release date of the current setup.
        /// </summary>
        public override DateTime ReleaseDateTime
        {
            get
            {
                return _ReleaseDateTime == default(DateTime)
                        ? _ReleaseDateTime = new DateTime(2016, 9, 23)
                        : _ReleaseDateTime;
            }
        }

        
        /// <summary>
        ///     Creates a clone of this instance.
        /// </summary>        
        public new IDatabaseUpdatePlugin Clone()
        {
            // MemberwiseClone makes a shallow copy, so the clone keeps any ID or release date
            // already cached in this instance.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        /// <summary>
        /// Apply database update.
        /// </summary>
        /// <param name="connection">An open SqlConnection in which is executed the update</param>
        /// <returns>true if success, false if failed.</returns>
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // No SQL is sent when the connection is not ready; the caller gets false, not an
                // exception.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }                
                
                // The UPDATE has no WHERE clause, so it rewrites every Configuration row, and any
                // omitted parameter writes 0. OUTPUT INSERTED.RecordVersion captures the
                // incremented versions. For example, a row at version 5 becomes 6, and
                // @NewRecordVersion returns 6. If the table has no rows, @TempTable stays empty
                // and @NewRecordVersion remains NULL.
                string commandText = @"ALTER PROCEDURE [configuration].[SetConfigurationCLIQPreparationSettings]
    @CLIQPreparationSettingsDownloaderID int = 0,
    @CLIQPreparationSettingsWallPDBootloaderID int = 0,
    @CLIQPreparationSettingsMobilePDBootloaderID int = 0,
    @CLIQPreparationSettingsSystemKeyFirmwareID int = 0,
    @CLIQPreparationSettingsKeyFirmwareID int = 0,
    @CLIQPreparationSettingsCylinderFirmwareID int = 0,
    @CLIQPreparationSettingsWallPDFirmwareID int = 0,
    @CLIQPreparationSettingsMobilePDFirmwareID int = 0,
    @CLIQPreparationSettingsForceDownloadFirmware int = 0,
   @NewRecordVersion int OUTPUT
AS     
BEGIN
    SET NOCOUNT OFF;

   DECLARE @TempTable TABLE (RecordVersion int)

    UPDATE Configuration SET 
      CLIQPreparationDownloaderID = @CLIQPreparationSettingsDownloaderID,
        CLIQPreparationWallPDBootloaderID = @CLIQPreparationSettingsWallPDBootloaderID,
        CLIQPreparationMobilePDBootloaderID = @CLIQPreparationSettingsMobilePDBootloaderID,
      CLIQPreparationSystemKeyFirmwareID = @CLIQPreparationSettingsSystemKeyFirmwareID,
      CLIQPreparationKeyFirmwareID = @CLIQPreparationSettingsKeyFirmwareID,
      CLIQPreparationCylinderFirmwareID = @CLIQPreparationSettingsCylinderFirmwareID,
        CLIQPreparationWallPDFirmwareID = @CLIQPreparationSettingsWallPDFirmwareID,
        CLIQPreparationMobilePDFirmwareID = @CLIQPreparationSettingsMobilePDFirmwareID,
        CLIQPreparationForceDownloadFirmware = @CLIQPreparationSettingsForceDownloadFirmware,
RecordVersion = RecordVersion + 1
   OUTPUT INSERTED.RecordVersion INTO @TempTable

   SELECT TOP 1 @NewRecordVersion = RecordVersion FROM @TempTable

END;";

                Task<bool> boolResult = DatabaseUtils.ExecuteNonQuery(connection, commandText);
                // Wait blocks until the command completes; a fault in the task is raised here and
                // caught below.
                boolResult.Wait();
                return boolResult.Result;
            }
            catch
            {
                return false;
            }    
        }
    }
}
