/*
 * Schema update plugin that alters a stored procedure so its firmware-usage count also checks two
 * more firmware columns of the Configuration table. The ID and ReleaseDateTime getters compute
 * their values on first read and cache them in private fields, while SchemaVersion and Description
 * return constants. ApplyUpdate checks the connection, sends one ALTER batch through
 * DatabaseUtils.ExecuteNonQuery, blocks until it completes and reports success as a bool, turning
 * any exception into false.
 */
using System;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._20000_25000
{
   //Changed the stored procedure [firmwares].[IsFirmwareUsedInCLIQPreparationSettings] to handle WallPD and MobilePD firmwares too
   public class Update20019 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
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
            // default(Guid) marks the field as not yet computed, so the GUID is built from
            // DnsNamespace and the full type name on the first read and then reused.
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
            return @"Change the stored procedure [firmwares].[IsFirmwareUsedInCLIQPreparationSettings] to handle WallPD and MobilePD firmwares too";
         }
      }

      public override Int32 SchemaVersion
      {
         get
         {
            return 20019;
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
         // MemberwiseClone makes a shallow copy; both fields are value types, so the clone carries
         // over whatever ID and date were already cached.
         return (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)this.MemberwiseClone();
      }

      public override bool ApplyUpdate(Object connection)
      {
         try
         {
            if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
            }

            // The procedure counts Firmwares rows whose ID equals @IDFirmware and also appears in
            // any of five Configuration columns. For example, with @IDFirmware = 7 and only the
            // last column holding 7 it returns 1, and it returns 0 when no column holds 7. Each
            // column is read through a scalar subquery, which needs Configuration to hold at most
            // one row, and a NULL column never matches.
            String csText = @"ALTER Procedure [firmwares].[IsFirmwareUsedInCLIQPreparationSettings]
   @IDFirmware Int = 0
AS
BEGIN
   SET NOCOUNT ON;
   
   Select Count(1) from Firmwares WHERE 
   ((ID = (SELECT CLIQPreparationSystemKeyFirmwareID FROM Configuration))
   OR (ID = (SELECT CLIQPreparationKeyFirmwareID FROM Configuration))
   OR (ID = (SELECT CLIQPreparationCylinderFirmwareID FROM Configuration))
    OR (ID = (SELECT CLIQPreparationWallPDFirmwareID FROM Configuration))
    OR (ID = (SELECT CLIQPreparationMobilePDFirmwareID FROM Configuration)))   
   AND ID = @IDFirmware

   END;";

            Task<Boolean> ret = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, csText);
            // Wait blocks the calling thread; a fault inside the task surfaces here as an
            // AggregateException, which the catch below turns into false.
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
