using System;
using System.Threading.Tasks;
using System.Text;

namespace DBSchemaUpdater.Plugins._10300_10400
{
   // In this database update, the stored procedure [users].[SetUserField] is altered to return the new record Version
   public class Update10385 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
   {
       private Guid _Guid;
       public override Guid ID
       {
           get
           {
               if (this._Guid == default(Guid))
               {
                   this._Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, this.GetType().ToString());
               }
               return this._Guid;
           }
       }

       public override string Description
       {
           get
           {
               return "Alter the stored procedure [users].[SetUserField] to return the new record Version";
           }
       }

       public override int SchemaVersion
       {
           get
           {
               return 10385;
           }
       }
       private DateTime _ReleaseDateTime;
       public override DateTime ReleaseDateTime
       {
           get
           {
               if (this._ReleaseDateTime == default(DateTime))
               {
                   this._ReleaseDateTime = new DateTime(2015, 12, 11);
               }
               return this._ReleaseDateTime;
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
               if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

               StringBuilder ssql = new StringBuilder();
               ssql.Append("ALTER PROCEDURE [users].[SetUserField] \r\n");
               ssql.Append("   @IDInstallation int,\r\n");
               ssql.Append("    @IDUser int,\r\n");
               ssql.Append("    @IDField int,\r\n");
               ssql.Append("    @FieldValue varchar(MAX),\r\n");
               // The parameter has no default, so every caller of the procedure must now pass it
               // as an output argument.
               ssql.Append("   @NewRecordVersion int OUTPUT\r\n");
               ssql.Append("AS\r\n");
               ssql.Append("BEGIN\r\n");
               ssql.Append("   SET NOCOUNT OFF;\r\n");
               ssql.Append("\r\n");
               // OUTPUT cannot assign straight into a scalar variable, so the post-update value is
               // collected in this one-column table variable first.
               ssql.Append("   DECLARE @TempTable TABLE (RecordVersion int)   \r\n");
               ssql.Append("\r\n");
               // All seven columns are reassigned here too; only the one numbered by @IDField
               // takes @FieldValue.
               ssql.Append("   UPDATE Users SET \r\n");
               ssql.Append("         Titulation = (CASE WHEN @IDField = 1 THEN @FieldValue ELSE Titulation END),\r\n");
               ssql.Append("         FirstName = (CASE WHEN @IDField = 2 THEN @FieldValue ELSE FirstName END),\r\n");
               ssql.Append("         Surname = (CASE WHEN @IDField = 3 THEN @FieldValue ELSE Surname END),\r\n");
               ssql.Append("         MiddleName = (CASE WHEN @IDField = 4 THEN @FieldValue ELSE MiddleName END),\r\n");
               ssql.Append("         Suffix = (CASE WHEN @IDField = 5 THEN @FieldValue ELSE Suffix END),\r\n");
               ssql.Append("         Notes = (CASE WHEN @IDField = 6 THEN @FieldValue ELSE Notes END),\r\n");
               ssql.Append("         UserLanguage = (CASE WHEN @IDField = 7 THEN @FieldValue ELSE UserLanguage END),\r\n");
               ssql.Append("            RecordVersion = RecordVersion + 1 \r\n");
               // INSERTED holds the row after the SET, so a row moving from version 4 to 5 puts 5
               // into @TempTable.
               ssql.Append("      OUTPUT INSERTED.RecordVersion INTO @TempTable\r\n");
               ssql.Append("      WHERE IDInstallation = @IDInstallation AND ID = @IDUser\r\n");
               ssql.Append("\r\n");
               // If no user matched, @TempTable is empty, no assignment happens and
               // @NewRecordVersion keeps the value the caller passed in. TOP 1 takes a single
               // value if the WHERE ever matched more than one row.
               ssql.Append("   SELECT TOP 1 @NewRecordVersion = RecordVersion FROM @TempTable\r\n");
               ssql.Append("   \r\n");
               ssql.Append("END;");

               Task<bool> task = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, ssql.ToString());
               task.Wait();
               // The bool reflects only whether the ALTER PROCEDURE ran, not anything about the
               // procedure's later calls.
               return task.Result;
           }
           catch
           {
               return false;
           }
       }
   }
}
