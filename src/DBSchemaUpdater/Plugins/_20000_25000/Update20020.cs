/*
 * Schema update plugin that alters the procedure counting preselected electronic products that use
 * a given firmware, widening the set of Configuration columns it checks to nine. Cached getters
 * supply ID and ReleaseDateTime, and constants supply the schema version and description.
 * ApplyUpdate runs the ALTER batch synchronously. It returns false when the connection isn't
 * ready, when the command reports failure or when anything throws.
 */
using System;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._20000_25000
{
   //Changed the stored procedure [firmwares].[IsFirmwareUsedInPreselectedElectronicProducts] to handle WallPD and MobilePD firmwares too
   public class Update20020 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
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
            // The GUID is computed once from the type name and cached; default(Guid) is the marker
            // for "not computed yet".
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
            return @"Change the stored procedure [firmwares].[IsFirmwareUsedInPreselectedElectronicProducts] to handle WallPD and MobilePD firmwares too";
         }
      }

      public override Int32 SchemaVersion
      {
         get
         {
            return 20020;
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
         // A shallow copy is enough here because the only state is two value-type fields.
         return (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)this.MemberwiseClone();
      }

      public override bool ApplyUpdate(Object connection)
      {
         try
         {
            // Returning before any SQL is sent leaves the schema untouched when the connection
            // can't take a command.
            if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
            }

            // This procedure matches on electronicProducts.IDFirmware rather than on the firmware
            // ID itself, so the count can exceed 1. For example, if three distinct products named
            // in the nine preselected columns have IDFirmware 12, calling with 12 returns 3; a
            // product named in two columns still counts once because each row is counted once.
            // Each scalar subquery needs Configuration to have at most one row, and NULL columns
            // never match.
            String csText = @"ALTER Procedure [firmwares].[IsFirmwareUsedInPreselectedElectronicProducts]
   @IDFirmware Int = 0
AS
BEGIN
   SET NOCOUNT ON;
   
   Select Count(1) from electronicProducts WHERE 
   ((ID = (SELECT PreselectedCLIQGo_KeyElectronicProductID FROM Configuration))
   OR (ID = (SELECT PreselectedCLIQGo_CylinderElectronicProductID FROM Configuration))
   OR (ID = (SELECT PreselectedCKeyElectronicProductID FROM Configuration))
   OR (ID = (SELECT PreselectedDynamicKeyElectronicProductID FROM Configuration))
   OR (ID = (SELECT PreselectedCylinderElectronicProductID FROM Configuration))
   OR (ID = (SELECT PreselectedNormalKeyElectronicProductID FROM Configuration))
   OR (ID = (SELECT PreselectedAAKeyElectronicProductID FROM Configuration))
    OR (ID = (SELECT PreselectedWallPDElectronicProductID FROM Configuration))
    OR (ID = (SELECT PreselectedMobilePDElectronicProductID FROM Configuration)))
   AND IDFirmware = @IDFirmware

   END;";

            Task<Boolean> ret = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, csText);
            // Blocking on the task keeps ApplyUpdate synchronous; any exception raised by Wait or
            // Result lands in the catch below.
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
