using System;
using System.Threading.Tasks;
using System.Text;

namespace DBSchemaUpdater.Plugins._10300_10400
{
   // In this database update, the stored procedure [users].[SetUserField] is altered to modify the RecordVersion
   public class Update10384 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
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
               return "Alter the stored procedure [users].[SetUserField] to modify the RecordVersion";
           }
       }

       public override int SchemaVersion
       {
           get
           {
               return 10384;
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
               // A connection that fails the readiness check stops the update with false before
               // anything is sent.
               if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

               StringBuilder ssql = new StringBuilder();
               ssql.Append("ALTER PROCEDURE [users].[SetUserField] \r\n");
               ssql.Append("   @IDInstallation int,\r\n");
               ssql.Append("    @IDUser int,\r\n");
               ssql.Append("    @IDField int,\r\n");
               ssql.Append("    @FieldValue varchar(MAX)\r\n");
               ssql.Append("AS\r\n");
               ssql.Append("BEGIN\r\n");
               // NOCOUNT OFF keeps the affected-row message, so a caller can tell whether any user
               // row was updated.
               ssql.Append("   SET NOCOUNT OFF;\r\n");
               // All seven columns are assigned on every call. The CASE writes @FieldValue only
               // into the column whose number matches @IDField and writes each other column back
               // to itself.
               ssql.Append("   UPDATE dbo.Users SET \r\n");
               ssql.Append("         Titulation = (CASE WHEN @IDField = 1 THEN @FieldValue ELSE Titulation END),\r\n");
               ssql.Append("         FirstName = (CASE WHEN @IDField = 2 THEN @FieldValue ELSE FirstName END),\r\n");
               ssql.Append("         Surname = (CASE WHEN @IDField = 3 THEN @FieldValue ELSE Surname END),\r\n");
               ssql.Append("         MiddleName = (CASE WHEN @IDField = 4 THEN @FieldValue ELSE MiddleName END),\r\n");
               ssql.Append("         Suffix = (CASE WHEN @IDField = 5 THEN @FieldValue ELSE Suffix END),\r\n");
               ssql.Append("         Notes = (CASE WHEN @IDField = 6 THEN @FieldValue ELSE Notes END),\r\n");
               ssql.Append("         UserLanguage = (CASE WHEN @IDField = 7 THEN @FieldValue ELSE UserLanguage END),\r\n");
               // RecordVersion rises even when @IDField is outside 1 to 7. For example, @IDField =
               // 9 on a row at version 4 leaves every field as it was and moves the version to 5.
               ssql.Append("            RecordVersion = RecordVersion + 1\r\n");
               // No matching row means no update and no error; the row-count message then reports
               // 0.
               ssql.Append("      WHERE IDInstallation = @IDInstallation AND ID = @IDUser\r\n");
               ssql.Append("END;");

               Task<bool> task = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, ssql.ToString());
               task.Wait();
               // Any exception from the wait is handled by the catch below, which turns it into
               // false.
               return task.Result;
           }
           catch
           {
               return false;
           }
       }
   }
}
