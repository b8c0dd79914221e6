/*
 * Registers a schema update that redefines the stored procedure that writes one customer field
 * chosen by number and returns the new record version. ApplyUpdate sends the ALTER PROCEDURE
 * batch, which needs the procedure to exist, and blocks on the result. A connection that is not
 * ready, or any exception, yields false.
 */
using System;
using System.Threading.Tasks;

using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10501_10600
{
   public class Update10571 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      #region IDatabaseUpdatePlugin Members
      private Guid _Guid;
      public override Guid ID
      {
         get
         {
            if (_Guid == Guid.Empty)
            {
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
            }
            return _Guid;
         }
      }


      public override string Description
      {
         get { return @"ALTER PROCEDURE [customers].[SetCustomerField] ;"; }
      }


      public override int SchemaVersion
      {
         get { return 10571; }
      }

      private DateTime _ReleaseDateTime;
      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == DateTime.MinValue)
            {
               _ReleaseDateTime = new DateTime(2015, 2, 4);
            }
            return _ReleaseDateTime;
         }
      }
      /// <summary>
      /// Hides the base Clone with a shallow MemberwiseClone copy.
      /// </summary>
      public new IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)this.MemberwiseClone();
      }

      #region own code
      public override bool ApplyUpdate(object connection)
      {
         try
         {
           
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
            }
            string sqlCmd;

      // Each column is set to @FieldValue only when @IDField matches its number and otherwise
      // keeps its current value, so one call changes at most one field; with @IDField 3, only
      // Email changes. RecordVersion is incremented whenever the row matches, even for an @IDField
      // outside 1 to 11. The OUTPUT clause collects the new version, for example 6 after 5, and
      // TOP 1 copies it to @NewRecordVersion. If no row matches, the table variable is empty and
      // the output parameter is not assigned.
      sqlCmd = @" ALTER PROCEDURE [customers].[SetCustomerField] 
   @IDInstallation int,
    @ID int,
    @IDField int,
    @FieldValue nvarchar(MAX),
   @NewRecordVersion int OUTPUT
AS
BEGIN
   SET NOCOUNT OFF;

   DECLARE @TempTable TABLE (RecordVersion int)   

   UPDATE Customers SET 
         DisplayName = (CASE WHEN @IDField = 1 THEN @FieldValue ELSE DisplayName END),
         MobilePhone = (CASE WHEN @IDField = 2 THEN @FieldValue ELSE MobilePhone END),
         Email = (CASE WHEN @IDField = 3 THEN @FieldValue ELSE Email END),
         Address1 = (CASE WHEN @IDField = 4 THEN @FieldValue ELSE Address1 END),
         Address2 = (CASE WHEN @IDField = 5 THEN @FieldValue ELSE Address2 END),
         City = (CASE WHEN @IDField = 6 THEN @FieldValue ELSE City END),
         Country = (CASE WHEN @IDField = 7 THEN @FieldValue ELSE Country END),
         State = (CASE WHEN @IDField = 8 THEN @FieldValue ELSE State END),
         ZipCode = (CASE WHEN @IDField = 9 THEN @FieldValue ELSE ZipCode END),
         PrivateEndUser = (CASE WHEN @IDField = 10 THEN @FieldValue ELSE PrivateEndUser END),
         PrefixPhone = (CASE WHEN @IDField = 11 THEN @FieldValue ELSE PrefixPhone END), 
            RecordVersion = RecordVersion + 1 
      OUTPUT INSERTED.RecordVersion INTO @TempTable
      WHERE IDInstallation = @IDInstallation AND ID = @ID

   SELECT TOP 1 @NewRecordVersion = RecordVersion FROM @TempTable
   
END ; ";

            Task<bool> t = DatabaseUtils.ExecuteNonQuery(connection, sqlCmd);
            t.Wait();
            return t.Result;
         }
         catch
         {
            return false;
         }          
      }


      #endregion
      #endregion
   }
}
