/*
 * Schema update plugin that creates a stored procedure setting the Assigned flag of one bootloader
 * and returning the row's new RecordVersion. The ID and ReleaseDateTime getters compute and cache
 * their values lazily. ApplyUpdate checks the connection, runs the CREATE batch synchronously and
 * maps any failure to false.
 */
using System;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._20000_25000
{
   //Created the stored procedure [bootloaders].[SetBootloaderAssigned]
   public class Update20025 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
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
            // The GUID is derived once from the type name; later reads return the cached value.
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
            return @"Create the stored procedure [bootloaders].[SetBootloaderAssigned]";
         }
      }

      public override Int32 SchemaVersion
      {
         get
         {
            return 20025;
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
            if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
            }

            // CREATE fails if the procedure already exists, which surfaces as a false result. The
            // flag change and the RecordVersion increment happen in one UPDATE, and OUTPUT
            // INSERTED captures the post-update version without a second read. For example, a row
            // at version 3 becomes 4 and @NewRecordVersion receives 4. An unknown @IDBootloader
            // updates nothing, so @TempTable is empty and the output is never assigned.
            String csText = @"CREATE PROCEDURE [bootloaders].[SetBootloaderAssigned] 
    @IDBootloader int,
    @Assigned bit,
   @NewRecordVersion int OUTPUT
AS
BEGIN
   SET NOCOUNT OFF;

   DECLARE @TempTable TABLE (RecordVersion int)   

   UPDATE Bootloaders SET 
         Assigned = @Assigned,
            RecordVersion = RecordVersion + 1 
      OUTPUT INSERTED.RecordVersion INTO @TempTable
      WHERE ID = @IDBootloader

   SELECT TOP 1 @NewRecordVersion = RecordVersion FROM @TempTable
   
END;";

            Task<Boolean> ret = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, csText);
            // Wait makes the call synchronous; Result is then the success flag from
            // ExecuteNonQuery.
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
