/*
 * Schema step 25032 rewrites configuration.GetConfigurationCLIQPreparationSettings so it also
 * returns the two BLE firmware ID columns that Update25031 added. ApplyUpdate runs the ALTER batch
 * only after the connection passes DatabaseUtils.IsConnectionReadyForExecuteACommand. It reports
 * the outcome as a bool and never throws.
 */
using System;
using DBSchemaUpdaterCommon;

using DBSchemaUpdater.Utils.Misc;

using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._25001_27000
{
    public class Update25032 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    // The ID is derived from the type name rather than stored, so it does not
                    // depend on SchemaVersion or Description.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }
 
        public override string Description
        {
            get { return "ALTER PROCEDURE [configuration].[GetConfigurationCLIQPreparationSettings] to Add CLIQPreparationKeyBLEFirmwareID, CLIQPreparationSystemKeyBLEFirmwareID"; }
        }

        public override int SchemaVersion
        {
            get { return 25032; }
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
            // Any base-class fields behind Applied and AppliedDateTime are copied as they are at
            // the moment of cloning.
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
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // The body is replaced wholesale, so the nine earlier settings columns and
                // RecordVersion are listed again alongside the two BLE columns. Update25031 must
                // have run first, because the procedure selects those columns from an existing
                // table. In the result set, CLIQPreparationSystemKeyBLEFirmwareID comes before
                // CLIQPreparationKeyBLEFirmwareID, the reverse of the order in which they were
                // added. Code that reads columns by position must follow this order. With no WHERE
                // clause, every Configuration row is returned.
                string Command = @"ALTER PROCEDURE [configuration].[GetConfigurationCLIQPreparationSettings]    
	AS
BEGIN
	SET NOCOUNT ON;

	SELECT   CLIQPreparationDownloaderID,
                    CLIQPreparationWallPDBootloaderID,
                    CLIQPreparationMobilePDBootloaderID,
                    CLIQPreparationKeyFirmwareID,
                    CLIQPreparationSystemKeyFirmwareID,
                    CLIQPreparationCylinderFirmwareID,
                    CLIQPreparationWallPDFirmwareID,
                    CLIQPreparationMobilePDFirmwareID,
                    CLIQPreparationForceDownloadFirmware,
					CLIQPreparationSystemKeyBLEFirmwareID,
					CLIQPreparationKeyBLEFirmwareID,
                    RecordVersion 
    FROM dbo.Configuration 
END;";
                var task = DatabaseUtils.ExecuteNonQuery(connection, Command);
                // Blocks the calling thread until the server finishes.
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
