/*
 * Creates the stored procedure aaKeys.SetAAKeyField, which writes one field of an AAKeys row
 * chosen by a numeric selector, increments the row's RecordVersion and hands the new version back
 * through an output parameter. ApplyUpdate checks the connection, runs the CREATE synchronously
 * and returns false on any failure.
 */
using System.Threading.Tasks;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10401_10500
{
   public class Update10431 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
   {
      private System.Guid? _Guid = null;
      public override System.Guid ID
      {
         get
         {
            if ((!this._Guid.HasValue) || (this._Guid == System.Guid.Empty))
               this._Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, this.GetType().ToString());

            return this._Guid.GetValueOrDefault();
         }
      }

      public override string Description
      {
         get
         {
            return "Add the sorted procedure SetAAKeyField";
         }
      }

      public override int SchemaVersion
      {
         get { return 10431; }
      }

      private System.DateTime? _ReleaseDateTime = null;
      public override System.DateTime ReleaseDateTime
      {
         get
         {
            if ((!this._ReleaseDateTime.HasValue) || (this._ReleaseDateTime == System.DateTime.MinValue))
               this._ReleaseDateTime = new System.DateTime(2015, 12, 22);

            return this._ReleaseDateTime.GetValueOrDefault();
         }
      }

      public Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
      {
         return (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)this.MemberwiseClone();
      }

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
               return false;

            // Each CASE keeps the current value unless its selector matches, so an @IDField of 1
            // writes Name, 2 writes Active and 3 writes Notes. RecordVersion is bumped on any
            // matched row, even for a selector such as 4 that changes no field; version 7 becomes
            // 8. OUTPUT captures the updated version into @TempTable. When no row has ID @IDAAKey,
            // the table stays empty and @NewRecordVersion stays NULL.
            const string query = @"CREATE PROCEDURE [aaKeys].[SetAAKeyField]    
    @IDAAKey int,
    @IDField int,
    @FieldValue nvarchar(MAX),
   @NewRecordVersion int OUTPUT
AS
BEGIN
   SET NOCOUNT OFF;

   DECLARE @TempTable TABLE (RecordVersion int)   

   UPDATE AAKeys SET 
         Name = (CASE WHEN @IDField = 1 THEN @FieldValue ELSE Name END),         
            Active = (CASE WHEN @IDField = 2 THEN @FieldValue ELSE Active END),
         Notes = (CASE WHEN @IDField = 3 THEN @FieldValue ELSE Notes END),                  
            RecordVersion = RecordVersion + 1 
      OUTPUT INSERTED.RecordVersion INTO @TempTable
      WHERE ID = @IDAAKey

   SELECT TOP 1 @NewRecordVersion = RecordVersion FROM @TempTable
   
END;";

            // Wait blocks; an exception from a faulted task is caught below and reported as false.
            Task<bool> t = DatabaseUtils.ExecuteNonQuery(connection, query);
            t.Wait();

            return t.Result;            
         }
         catch
         {
            return false;
         }
      }
   }
}
