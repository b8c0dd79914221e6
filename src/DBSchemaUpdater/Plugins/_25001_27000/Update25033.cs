/*
 * Schema step 25033 redefines configuration.SetConfigurationCLIQPreparationSettings so it also
 * stores the two BLE firmware IDs. As in the get procedure, it bumps RecordVersion and returns the
 * new version through an OUTPUT parameter. ApplyUpdate checks the connection, sends the ALTER
 * batch and turns any exception into false.
 */
using System;
using DBSchemaUpdaterCommon;

using DBSchemaUpdater.Utils.Misc;

using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._25001_27000
{
    public class Update25033 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    // The cache relies on a computed Guid never being the zero Guid. Otherwise the
                    // ID would be recomputed on every read.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }
 
        public override string Description
        {
            get { return "ALTER PROCEDURE [configuration].[SetConfigurationCLIQPreparationSettings] to Add CLIQPreparationKeyBLEFirmwareID, CLIQPreparationSystemKeyBLEFirmwareID"; }
        }

        public override int SchemaVersion
        {
            get { return 25033; }
        }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2017, 3, 3);
                }
                return _ReleaseDateTime;
            }
        }
        public IDatabaseUpdatePlugin Clone()
        {
            // The clone is shallow, so reference-type fields would be shared between copies.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }
        bool IDatabaseUpdatePlugin.Applied
        {
            get { return Applied; }
            set { Applied = value; }
        }
        DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            get { return AppliedDateTime; }
            set { AppliedDateTime = value; }
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // If the connection is not ready, no SQL is sent and the step returns false.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // Every input parameter defaults to 0. A caller that omits one, including a caller
                // written before the two BLE parameters existed, writes 0 into that column instead
                // of keeping its current value. Each @CLIQPreparationSettings parameter maps to
                // the CLIQPreparation column with the same suffix. The UPDATE has no WHERE clause,
                // so every Configuration row is overwritten, and RecordVersion goes up by one. For
                // example, 3 becomes 4, and 4 comes back through @NewRecordVersion via the table
                // variable. The BLE columns from Update25031 must already exist.
                string Command = @"ALTER PROCEDURE [configuration].[SetConfigurationCLIQPreparationSettings]
    @CLIQPreparationSettingsDownloaderID int = 0,
    @CLIQPreparationSettingsWallPDBootloaderID int = 0,
    @CLIQPreparationSettingsMobilePDBootloaderID int = 0,
    @CLIQPreparationSettingsSystemKeyFirmwareID int = 0,
    @CLIQPreparationSettingsKeyFirmwareID int = 0,
    @CLIQPreparationSettingsCylinderFirmwareID int = 0,
    @CLIQPreparationSettingsWallPDFirmwareID int = 0,
    @CLIQPreparationSettingsMobilePDFirmwareID int = 0,
    @CLIQPreparationSettingsForceDownloadFirmware int = 0,
	@CLIQPreparationSettingsSystemKeyBLEFirmwareID int = 0,
	@CLIQPreparationSettingsKeyBLEFirmwareID int = 0,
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
		CLIQPreparationSystemKeyBLEFirmwareID = @CLIQPreparationSettingsSystemKeyBLEFirmwareID,
		CLIQPreparationKeyBLEFirmwareID = @CLIQPreparationSettingsKeyBLEFirmwareID,
RecordVersion = RecordVersion + 1
	OUTPUT INSERTED.RecordVersion INTO @TempTable

	SELECT TOP 1 @NewRecordVersion = RecordVersion FROM @TempTable

END;";
                // ExecuteNonQuery returns a task whose bool result becomes this method's result.
                var task = DatabaseUtils.ExecuteNonQuery(connection, Command);
                task.Wait();
                // Result is read only after Wait, so it never blocks a second time.
                return task.Result;
            }
            catch
            {
                return false;
            }
        }
    }
}
