/*
 * Schema update plugin that alters the procedure writing the preselected electronic product IDs so
 * that it also sets two more Configuration columns. The ID and ReleaseDateTime getters compute and
 * cache their values on first read. ApplyUpdate checks the connection, then sends the ALTER batch
 * through DatabaseUtils.ExecuteNonQuery and blocks on the task. It returns the command's success
 * flag, or false when the connection isn't ready or an exception occurs.
 */
using System;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._20000_25000
{
   //Changed the stored procedure [configuration].[SetConfigurationPreselectedElectronicProducts] to handle Remote PD
   public class Update20024 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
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
            // default(Guid) means "not computed": the GUID is then built from DnsNamespace and the
            // type name and cached.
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
            return @"Change the stored procedure [configuration].[SetConfigurationPreselectedElectronicProducts] to handle Remote PDs";
         }
      }

      public override Int32 SchemaVersion
      {
         get
         {
            return 20024;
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
         // The copy shares nothing mutable; the two cached fields are value types and are copied
         // by value.
         return (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)this.MemberwiseClone();
      }

      public override bool ApplyUpdate(Object connection)
      {
         try
         {
            // This check runs before the SQL text is built, so an unusable connection costs no
            // work and leaves the schema as it was.
            if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
            }

            // Every parameter defaults to 0 and the UPDATE assigns all nine columns. A caller that
            // omits an argument therefore writes 0 into that column instead of keeping its current
            // value. The UPDATE has no WHERE clause, so it changes every Configuration row and
            // bumps each RecordVersion. OUTPUT collects the new versions in @TempTable, and TOP 1
            // copies one of them into @NewRecordVersion. For example, a single row at version 12
            // ends at 13, and 13 is returned.
            String csText = @"ALTER PROCEDURE [configuration].[SetConfigurationPreselectedElectronicProducts]    
   @PreselectedAAKeyElectronicProductID int = 0,
    @PreselectedCLIQGo_KeyElectronicProductID int = 0,
    @PreselectedCLIQGo_CylinderElectronicProductID int = 0,
    @PreselectedCKeyElectronicProductID int = 0,
    @PreselectedDynamicKeyElectronicProductID int = 0,
    @PreselectedNormalKeyElectronicProductID int = 0,
    @PreselectedCylinderElectronicProductID int = 0,
    @PreselectedWallPDElectronicProductID int = 0,
    @PreselectedMobilePDElectronicProductID int = 0,
   @NewRecordVersion int OUTPUT
AS     
BEGIN
    SET NOCOUNT OFF;

   DECLARE @TempTable TABLE (RecordVersion int)

    UPDATE Configuration SET 
      PreselectedAAKeyElectronicProductID = @PreselectedAAKeyElectronicProductID,
      PreselectedCLIQGo_KeyElectronicProductID = @PreselectedCLIQGo_KeyElectronicProductID,
      PreselectedCLIQGo_CylinderElectronicProductID = @PreselectedCLIQGo_CylinderElectronicProductID,
      PreselectedCKeyElectronicProductID = @PreselectedCKeyElectronicProductID,
        PreselectedDynamicKeyElectronicProductID = @PreselectedDynamicKeyElectronicProductID,
        PreselectedNormalKeyElectronicProductID = @PreselectedNormalKeyElectronicProductID,
        PreselectedCylinderElectronicProductID = @PreselectedCylinderElectronicProductID,
        PreselectedWallPDElectronicProductID = @PreselectedWallPDElectronicProductID,
        PreselectedMobilePDElectronicProductID = @PreselectedMobilePDElectronicProductID,
RecordVersion = RecordVersion + 1
   OUTPUT INSERTED.RecordVersion INTO @TempTable

   SELECT TOP 1 @NewRecordVersion = RecordVersion FROM @TempTable

END;";

            Task<Boolean> ret = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, csText);
            // Blocking on the task; an AggregateException from a faulted task is swallowed by the
            // catch and reported as false.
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
