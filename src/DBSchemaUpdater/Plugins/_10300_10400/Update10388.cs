using System;
using System.Threading.Tasks;
using System.Text;

namespace DBSchemaUpdater.Plugins._10300_10400
{
   // In this database update, the stored procedure [users].[IssueKeyToUser] is altered to return the new record Version
   public class Update10388 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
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
               return "Alter the stored procedure [users].[IssueKeyToUser] to return the new record Version";
           }
       }

       public override int SchemaVersion
       {
           get
           {
               return 10388;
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
               ssql.Append("ALTER PROCEDURE [users].[IssueKeyToUser]\r\n");
               ssql.Append("@IDKey int = 0,\r\n");
               ssql.Append("@IDInstallation int = 0,\r\n");
               ssql.Append("@IDUser int = 0,\r\n");
               // No default is given, so callers must now supply this as an output argument.
               ssql.Append("@NewREcordVersion int OUTPUT\r\n");
               ssql.Append("AS\r\n");
               ssql.Append("BEGIN\r\n");
               ssql.Append("   SET NOCOUNT OFF;   \r\n");
               ssql.Append("\r\n");
               ssql.Append("   DECLARE @TempTable TABLE (RecordVersion int)   \r\n");
               ssql.Append("\r\n");
               // The transaction spans both updates, so a rejected key undoes the user change as a
               // unit.
               ssql.Append("   BEGIN TRANSACTION;\r\n");
               ssql.Append("    UPDATE dbo.Users SET IDKey = @IDKey, RecordVersion = RecordVersion + 1 \r\n");
               ssql.Append("      OUTPUT INSERTED.RecordVersion INTO @TempTable\r\n");
               // Only an active user of this installation with no key (IDKey = 0) can receive one.
               // For example, user 7 at version 2 becomes IDKey 5 at version 3, and 3 goes into
               // @TempTable.
               ssql.Append("      WHERE (IDInstallation = @IDInstallation) AND (ID = @IDUser) AND (Active = 1) AND (IDKey = 0);   \r\n");
               // A missing, inactive or already keyed user rolls back at once and returns 0
               // without checking the key.
               ssql.Append("   IF (@@ROWCOUNT <> 1)\r\n");
               ssql.Append("   BEGIN\r\n");
               ssql.Append("      ROLLBACK TRANSACTION;\r\n");
               ssql.Append("      SELECT 0;\r\n");
               ssql.Append("      RETURN;\r\n");
               ssql.Append("   END\r\n");
               ssql.Append("\r\n");
               ssql.Append("   UPDATE dbo.AAKeys SET IDUser = @IDUser, RecordVersion = RecordVersion + 1\r\n");
               // Unlike Update10381, the key filter also requires IDInstallation =
               // @IDInstallation, so a key from another installation cannot be issued. The
               // KeyType, mode and identity tests are kept as before.
               ssql.Append("        WHERE (ID = @IDKey) AND (IDInstallation = @IDInstallation) AND (Active = 1) AND (IDUser = 0) AND (Deleted = 0) AND ((KeyType = 1) OR (KeyType = 3)) AND (ProgrammingInfo_Mode = 2) \r\n");
               ssql.Append("          AND (CLIQIdentity_Group != 0) AND (CLIQIdentity_ID != 0);\r\n");
               // A failure at this point rolls back the earlier user update, so the user
               // does not keep IDKey.
               ssql.Append("   IF (@@ROWCOUNT <> 1)\r\n");
               ssql.Append("   BEGIN\r\n");
               ssql.Append("      ROLLBACK TRANSACTION;\r\n");
               ssql.Append("      SELECT 0;\r\n");
               ssql.Append("      RETURN;\r\n");
               ssql.Append("   END\r\n");
               ssql.Append("\r\n");
               // The output is the user's incremented version; the key's new version is not
               // returned.
               ssql.Append("   SELECT TOP 1 @NewRecordVersion = RecordVersion FROM @TempTable\r\n");
               ssql.Append("   COMMIT TRANSACTION;\r\n");
               ssql.Append("\r\n");
               // Result set 1 comes after COMMIT, so a caller that sees 1 knows both rows were
               // written.
               ssql.Append("   SELECT 1;\r\n");
               ssql.Append("END;");

               Task<bool> task = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, ssql.ToString());
               task.Wait();
               // Any failure, whether a false result or an exception, reaches the caller as false.
               return task.Result;
           }
           catch
           {
               return false;
           }
       }
   }
}
