using System;
using System.Threading.Tasks;
using System.Text;

namespace DBSchemaUpdater.Plugins._10300_10400
{
   // In this database update, we are going to add the stored procedure [users].[RetrieveKeyFromUser]
   public class Update10382 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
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
               return "Add the stored procedure [users].[RetrieveKeyFromUser]";
           }
       }

       public override int SchemaVersion
       {
           get
           {
               return 10382;
           }
       }
       private DateTime _ReleaseDateTime;
       public override DateTime ReleaseDateTime
       {
           get
           {
               if (this._ReleaseDateTime == default(DateTime))
               {
                   this._ReleaseDateTime = new DateTime(2015, 12, 9);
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
               // A connection that is not ready ends the update with false before any SQL is
               // built.
               if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

               StringBuilder ssql = new StringBuilder();
               ssql.Append("CREATE PROCEDURE [users].[RetrieveKeyFromUser]\r\n");
               ssql.Append("@IDKey int = 0,\r\n");
               ssql.Append("@IDInstallation int = 0,\r\n");
               ssql.Append("@IDUser int = 0\r\n");
               ssql.Append("AS\r\n");
               ssql.Append("BEGIN\r\n");
               ssql.Append("   SET NOCOUNT OFF;   \r\n");
               // Matching on IDKey = @IDKey means only the key the user currently holds can be
               // taken back. For example, user 7 holding key 5 is cleared by @IDKey = 5 but not by
               // @IDKey = 6.
               ssql.Append("    UPDATE dbo.Users SET IDKey = 0 WHERE (IDInstallation = @IDInstallation) AND (ID = @IDUser) AND (IDKey = @IDKey);   \r\n");
               // When no single user row matched, the procedure returns 0 without touching
               // dbo.AAKeys.
               ssql.Append("   IF (@@ROWCOUNT <> 1)\r\n");
               ssql.Append("   BEGIN\r\n");
               ssql.Append("      SELECT 0;\r\n");
               ssql.Append("      RETURN;\r\n");
               ssql.Append("   END\r\n");
               // The key row must be in the same installation and name @IDUser, so a key pointing
               // at another user is not cleared.
               ssql.Append("   UPDATE dbo.AAKeys SET IDUser = 0 WHERE (ID = @IDKey) AND (IDInstallation = @IDInstallation) AND (IDUser = @IDUser);\r\n");
               ssql.Append("   IF (@@ROWCOUNT <> 1)\r\n");
               ssql.Append("   BEGIN\r\n");
               ssql.Append("      SELECT 0;\r\n");
               ssql.Append("      RETURN;\r\n");
               ssql.Append("   END\r\n");
               // 1 is reported only when exactly one user row and exactly one key row were
               // updated.
               ssql.Append("   SELECT 1;\r\n");
               ssql.Append("END;");

               Task<bool> task = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, ssql.ToString());
               task.Wait();
               // The result is whatever ExecuteNonQuery's task reports. A fault in the task
               // surfaces from Wait as an exception and lands in the catch.
               return task.Result;
           }
           catch
           {
               return false;
           }
       }
   }
}
