using System;
using System.Threading.Tasks;
using System.Text;

namespace DBSchemaUpdater.Plugins._10300_10400
{
   // In this database update, the stored procedure [users].[RetrieveKeyFromUser] is altered to return the new record Version
   public class Update10387 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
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
               return "Alter the stored procedure [users].[RetrieveKeyFromUser] to return the new record Version";
           }
       }

       public override int SchemaVersion
       {
           get
           {
               return 10387;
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
               ssql.Append("ALTER PROCEDURE [users].[RetrieveKeyFromUser]\r\n");
               ssql.Append("@IDKey int = 0,\r\n");
               ssql.Append("@IDInstallation int = 0,\r\n");
               ssql.Append("@IDUser int = 0,\r\n");
               // The parameter has no default, so callers must supply it. It carries the user
               // row's version, not the key's.
               ssql.Append("@NewRecordVersion int OUTPUT\r\n");
               ssql.Append("AS\r\n");
               ssql.Append("BEGIN\r\n");
               ssql.Append("   SET NOCOUNT OFF;   \r\n");
               ssql.Append("\r\n");
               ssql.Append("   DECLARE @TempTable TABLE (RecordVersion int)\r\n");
               // Opening the transaction before the first UPDATE lets either failure branch undo
               // every change made so far.
               ssql.Append("   BEGIN TRANSACTION;\r\n");
               ssql.Append("\r\n");
               // INSERTED.RecordVersion is the value after the increment, so a user at version 8
               // puts 9 into @TempTable.
               ssql.Append("    UPDATE dbo.Users SET IDKey = 0, RecordVersion = RecordVersion + 1 \r\n");
               ssql.Append("      OUTPUT INSERTED.RecordVersion INTO @TempTable\r\n");
               ssql.Append("      WHERE (IDInstallation = @IDInstallation) AND (ID = @IDUser) AND (IDKey = @IDKey);   \r\n");
               // No user holding @IDKey in this installation, or more than one match, rolls back
               // and returns 0. @NewRecordVersion is then not assigned.
               ssql.Append("   IF (@@ROWCOUNT <> 1)\r\n");
               ssql.Append("   BEGIN\r\n");
               ssql.Append("      ROLLBACK TRANSACTION;\r\n");
               ssql.Append("      SELECT 0;\r\n");
               ssql.Append("      RETURN;\r\n");
               ssql.Append("   END\r\n");
               ssql.Append("\r\n");
               // The filter is the same as in the earlier definition; the key's RecordVersion is
               // now raised by one as well.
               ssql.Append("   UPDATE dbo.AAKeys SET IDUser = 0, RecordVersion = RecordVersion + 1 \r\n");
               ssql.Append("      WHERE (ID = @IDKey) AND (IDInstallation = @IDInstallation) AND (IDUser = @IDUser);\r\n");
               // A failure here rolls back the earlier user update, so both rows stay as they
               // were.
               ssql.Append("   IF (@@ROWCOUNT <> 1)\r\n");
               ssql.Append("   BEGIN\r\n");
               ssql.Append("      ROLLBACK TRANSACTION;\r\n");
               ssql.Append("      SELECT 0;\r\n");
               ssql.Append("      RETURN;\r\n");
               ssql.Append("   END\r\n");
               ssql.Append("\r\n");
               // The output value is assigned only on the success path, just before the commit.
               ssql.Append("   SELECT TOP 1 @NewRecordVersion = RecordVersion FROM @TempTable\r\n");
               ssql.Append("   COMMIT TRANSACTION;\r\n");
               ssql.Append("\r\n");
               // Result set 1 follows the COMMIT, so a caller that reads 1 knows both rows were
               // written.
               ssql.Append("   SELECT 1;\r\n");
               ssql.Append("END;");

               Task<bool> task = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, ssql.ToString());
               task.Wait();
               // The returned bool reports whether the ALTER ran, as given by ExecuteNonQuery's
               // task.
               return task.Result;
           }
           catch
           {
               return false;
           }
       }
   }
}
