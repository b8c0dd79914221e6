using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using Optional;


namespace DBSchemaUpdater.Plugins._20000_25000
{
    /// <summary>
    /// Change the stored procedure [configuration].[GetConfigurationCLIQPreparationSettings] to handle both bootloaders
    /// </summary>   
    public class Update20029 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        /// <summary>
        ///     Unique identifier of this scriptUpdater.
        /// </summary>
        public override Guid ID
        {
            get { return _Guid == default(Guid) ? _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString()) : _Guid; }
        }

        /// <summary>
        /// Description of this script updater.
        /// </summary>
        public override string Description
        {
            // This text is the description reported about the update.
            get { return "Change the stored procedure [configuration].[GetConfigurationCLIQPreparationSettings] to handle both bootloaders"; }
        }

        /// <summary>
        ///   Schema version of target database that increases with this update.
        /// </summary>
        public override int SchemaVersion
        {
            get { return 20029; }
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
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }                
                
                // The procedure returns one row per Configuration row, including the two
                // bootloader columns added by update 20028. Readers that take the columns by
                // position must follow the order shown here, where the key firmware column comes
                // before the system key firmware column, unlike the parameter order in the setter.
                string commandText = @"ALTER PROCEDURE [configuration].[GetConfigurationCLIQPreparationSettings]    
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
                    RecordVersion 
    FROM dbo.Configuration 
END;";

                Task<bool> boolResult = DatabaseUtils.ExecuteNonQuery(connection, commandText);
                // Blocks on the result so the update has completed before this method returns.
                boolResult.Wait();
                return boolResult.Result;
            }
            catch
            {
                // Any exception is reported as false.
                return false;
            }    
        }
    }
}
