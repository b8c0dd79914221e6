/*
 * Registers a schema update that creates the stored procedure [users].[IssueKeyToUser], which
 * links a key to a user by writing each row's ID into the other. ApplyUpdate checks the
 * connection, builds the CREATE PROCEDURE text line by line, runs it through
 * DatabaseUtils.ExecuteNonQuery and blocks until that reports a bool. The ID and ReleaseDateTime
 * getters fill their backing fields on first read, and Clone copies those fields as they stand at
 * that moment.
 */
using System;
using System.Threading.Tasks;
using System.Text;

namespace DBSchemaUpdater.Plugins._10300_10400
{
   // In this database update, we are going to add the stored procedure [users].[IssueKeyToUser]
   public class Update10381 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
   {
       private Guid _Guid;
       public override Guid ID
       {
           get
           {
               // default(Guid) marks the value as not yet computed. The first read derives it from
               // the runtime type's full name with GuidUtils.Create, and later reads return the
               // cached field.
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
               return "Add the stored procedure [users].[IssueKeyToUser]";
           }
       }

       public override int SchemaVersion
       {
           get
           {
               return 10381;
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

       /// <summary>
       /// MemberwiseClone makes a shallow copy, so a clone carries whatever _Guid and
       /// _ReleaseDateTime have already been cached.
       /// </summary>
       public Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
       {
           return (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)this.MemberwiseClone();
       }

       /// <summary>
       /// Returns false when the connection is not ready, when execution reports failure, or when
       /// any exception is thrown, including a task fault rethrown by task.Wait.
       /// </summary>
       public override bool ApplyUpdate(object connection)
       {
           try
           {
               if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

               StringBuilder ssql = new StringBuilder();
               ssql.Append("CREATE PROCEDURE [users].[IssueKeyToUser]\r\n");
               ssql.Append("@IDKey int = 0,\r\n");
               ssql.Append("@IDInstallation int = 0,\r\n");
               ssql.Append("@IDUser int = 0\r\n");
               ssql.Append("AS\r\n");
               ssql.Append("BEGIN\r\n");
               ssql.Append("   SET NOCOUNT OFF;   \r\n");
               // The user row changes only if it is active, belongs to @IDInstallation and holds
               // no key yet (IDKey = 0). For example, user 7 with IDKey 0 gets IDKey 5, while a
               // user already holding key 3 is left alone.
               ssql.Append("    UPDATE dbo.Users SET IDKey = @IDKey WHERE (IDInstallation = @IDInstallation) AND (ID = @IDUser) AND (Active = 1) AND (IDKey = 0);   \r\n");
               // Zero matched rows (missing, inactive or already keyed user) or more than one both
               // end the call with result 0 before dbo.AAKeys is touched.
               ssql.Append("   IF (@@ROWCOUNT <> 1)\r\n");
               ssql.Append("   BEGIN\r\n");
               ssql.Append("      SELECT 0;\r\n");
               ssql.Append("      RETURN;\r\n");
               ssql.Append("   END\r\n");
               // The key must be active, not deleted and unassigned (IDUser = 0). It must also
               // pass the KeyType, ProgrammingInfo_Mode and nonzero identity tests, whose literal
               // values are used as given.
               ssql.Append("   UPDATE dbo.AAKeys SET IDUser = @IDUser \r\n");
               ssql.Append("    WHERE (ID = @IDKey) AND (Active = 1) AND (IDUser = 0) AND (Deleted = 0) AND ((KeyType = 1) OR (KeyType = 3)) AND (ProgrammingInfo_Mode = 2) \r\n");
               ssql.Append("        AND (CLIQIdentity_Group != 0) AND (CLIQIdentity_ID != 0);\r\n");
               // The user row already changed, so it is set back to IDKey = 0 before returning 0.
               ssql.Append("   IF (@@ROWCOUNT <> 1)\r\n");
               ssql.Append("   BEGIN\r\n");
               ssql.Append("      UPDATE dbo.Users SET IDKey = 0 WHERE (IDInstallation = @IDInstallation) AND (ID = @IDUser) AND (IDKey = @IDKey);\r\n");
               ssql.Append("      SELECT 0;\r\n");
               ssql.Append("      RETURN;\r\n");
               ssql.Append("   END\r\n");
               // Result 1 is reached only after both single-row updates matched. Callers read this
               // one-column result set rather than a return code.
               ssql.Append("   SELECT 1;\r\n");
               ssql.Append("END;");

               Task<bool> task = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, ssql.ToString());
               // Wait blocks the calling thread so the plugin can report a plain bool.
               task.Wait();
               return task.Result;
           }
           catch
           {
               return false;
           }
       }
   }
}
