/*
 * Schema update plugin that alters the procedure reading the preparation settings from
 * Configuration, adding bootloader and PD firmware columns to its result. The ID and
 * ReleaseDateTime getters compute their values on first read and cache them. ApplyUpdate checks
 * the connection, sends the ALTER batch, blocks until it completes and returns its success flag,
 * or false on any exception.
 */
using System;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._20000_25000
{
   //Changed the stored procedure [configuration].[GetConfigurationCLIQPreparationSettings] to handle Bootloader and Remote PD firmwares
   public class Update20026 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
   {
      #region Attributes

      private Guid _Guid;
      private DateTime _ReleaseDateTime;

      #endregion //Attributes

      #region Properties
      public override Guid ID
      {
         get
         {
            // Lazy initialisation: default(Guid) triggers the one-time derivation from the type
            // name.
            if (_Guid == default(Guid))
            {
               _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, this.GetType().ToString());
            }

            return _Guid;
         }
      }

      public override String Description
      {
         get
         {
            return @"Change the stored procedure [configuration].[GetConfigurationCLIQPreparationSettings] to handle Bootloader and Remote PD firmwares";
         }
      }

      public override Int32 SchemaVersion
      {
         get
         {
            return 20026;
         }
      }

      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
            {
               _ReleaseDateTime = new DateTime(2016, 9, 23);
            }

            return _ReleaseDateTime;
         }
      }
      #endregion //Properties

      #region Methods
      public Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
      {
         return (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)this.MemberwiseClone();
      }

      public override bool ApplyUpdate(Object connection)
      {
         try
         {
            // No SQL is sent unless the connection can take a command, and the update then reports
            // failure.
            if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
            }

            // The result set has nine columns in this order: eight settings columns followed by
            // RecordVersion. Without a WHERE clause it returns one row for each Configuration row.
            // ALTER requires the procedure to exist, otherwise the batch fails and ApplyUpdate
            // returns false.
            String csText = @"ALTER PROCEDURE [configuration].[GetConfigurationCLIQPreparationSettings]    
   AS
BEGIN
   SET NOCOUNT ON;

   SELECT   CLIQPreparationDownloaderID,
                    CLIQPreparationBootloaderID,
                    CLIQPreparationKeyFirmwareID,
                    CLIQPreparationSystemKeyFirmwareID,
                    CLIQPreparationCylinderFirmwareID,
                    CLIQPreparationWallPDFirmwareID,
                    CLIQPreparationMobilePDFirmwareID,
                    CLIQPreparationForceDownloadFirmware,
                    RecordVersion 
    FROM dbo.Configuration 
END;";

            Task<Boolean> ret = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, csText);
            // Blocking wait; faults from the task are rethrown here and end in the catch.
            ret.Wait();
            return ret.Result;

         }
         catch (Exception)
         {
            return false;
         }
      }
      #endregion //Methods
   }
}
