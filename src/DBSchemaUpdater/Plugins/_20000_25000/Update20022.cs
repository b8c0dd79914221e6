/*
 * Schema update plugin that creates a stored procedure writing one chosen column of a Bootloaders
 * row and returning the row's new RecordVersion. The ID and ReleaseDateTime getters compute and
 * cache their values on first read. ApplyUpdate checks the connection, then runs the CREATE batch
 * synchronously and returns false on any failure.
 */
using System;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._20000_25000
{
   //Created the stored procedure [bootloaders].[SetBootloaderField]
   public class Update20022 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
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
            // An unset (default) GUID triggers its one-time derivation from the type name.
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
            return @"Create the stored procedure [bootloaders].[SetBootloaderField]";
         }
      }

      public override Int32 SchemaVersion
      {
         get
         {
            return 20022;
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

            // @IDField selects which column receives @FieldValue: 1 Name, 2 Notes, 3 Active, and 4
            // to 6 the three version parts. Every other column keeps its value through the CASE
            // ELSE branch, and any other @IDField changes nothing but still bumps RecordVersion.
            // @FieldValue is nvarchar, so it is converted implicitly for non-text columns, and a
            // value that won't convert aborts the update. For example, @IDField = 4 and '3' on a
            // row at version 8 sets Version_Major to 3 and outputs 9. If no row has @IDBootloader,
            // @TempTable stays empty and @NewRecordVersion is never assigned.
            String csText = @"CREATE PROCEDURE [bootloaders].[SetBootloaderField] 
    @IDBootloader int,
    @IDField int,
    @FieldValue nvarchar(MAX),
   @NewRecordVersion int OUTPUT
AS
BEGIN
   SET NOCOUNT OFF;

   DECLARE @TempTable TABLE (RecordVersion int)   

   UPDATE Bootloaders SET 
         Name = (CASE WHEN @IDField = 1 THEN @FieldValue ELSE Name END),
         Notes = (CASE WHEN @IDField = 2 THEN @FieldValue ELSE Notes END),
         Active = (CASE WHEN @IDField = 3 THEN @FieldValue ELSE Active END),
         Version_Major = (CASE WHEN @IDField = 4 THEN @FieldValue ELSE Version_Major END),
         Version_Minor = (CASE WHEN @IDField = 5 THEN @FieldValue ELSE Version_Minor END),
         Version_Stamp = (CASE WHEN @IDField = 6 THEN @FieldValue ELSE Version_Stamp END),         
            RecordVersion = RecordVersion + 1 
      OUTPUT INSERTED.RecordVersion INTO @TempTable
      WHERE ID = @IDBootloader

   SELECT TOP 1 @NewRecordVersion = RecordVersion FROM @TempTable
   
END;";

            Task<Boolean> ret = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, csText);
            // Blocking here means ApplyUpdate returns only after the CREATE has completed or
            // failed.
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
