using System;
using System.Threading.Tasks;
using System.Text;

namespace DBSchemaUpdater.Plugins._10300_10400
{
   // In this database update, the stored procedure [users].[GetUserField] is altered to 
   // also return the RecordVersion field as part of the result
   public class Update10383 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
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
               return "Alter the stored procedure [users].[GetUserField] to add the RecordVersion field as part of the result";
           }
       }

       public override int SchemaVersion
       {
           get
           {
               return 10383;
           }
       }
       private DateTime _ReleaseDateTime;
       public override DateTime ReleaseDateTime
       {
           get
           {
               if (this._ReleaseDateTime == default(DateTime))
               {
                   this._ReleaseDateTime = new DateTime(2015, 12, 10);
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
               // The readiness check runs first, so an unusable connection yields false without an
               // exception.
               if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

               StringBuilder ssql = new StringBuilder();
               ssql.Append("ALTER PROCEDURE [users].[GetUserField] \r\n");
               ssql.Append("   @IDInstallation int,\r\n");
               ssql.Append("    @IDUser int,\r\n");
               ssql.Append("    @IDField int \r\n");
               ssql.Append("AS\r\n");
               ssql.Append("BEGIN\r\n");
               // NOCOUNT ON suppresses the row-count message for the SELECT, so only the result
               // set is sent back.
               ssql.Append("   SET NOCOUNT ON;\r\n");
               ssql.Append("   SELECT \r\n");
               // @IDField picks the column, from 1 (Titulation) to 7 (UserLanguage). Any other
               // number yields NULL in the first column while RecordVersion is still returned. For
               // example, @IDField = 3 returns the user's Surname and RecordVersion.
               ssql.Append("      CASE @IDField\r\n");
               ssql.Append("         WHEN 1 THEN Titulation\r\n");
               ssql.Append("         WHEN 2 THEN FirstName\r\n");
               ssql.Append("         WHEN 3 THEN Surname\r\n");
               ssql.Append("         WHEN 4 THEN MiddleName\r\n");
               ssql.Append("         WHEN 5 THEN Suffix\r\n");
               ssql.Append("         WHEN 6 THEN Notes\r\n");
               ssql.Append("            WHEN 7 THEN UserLanguage\r\n");
               ssql.Append("               ELSE NULL\r\n");
               // The result has two columns: the chosen value, with no column name, and
               // RecordVersion. There are zero rows when no user matches @IDInstallation and
               // @IDUser. Readers that go by position find RecordVersion in the second column.
               ssql.Append("   END , RecordVersion FROM dbo.Users WHERE IDInstallation = @IDInstallation AND ID = @IDUser\r\n");
               ssql.Append("END;");

               Task<bool> task = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, ssql.ToString());
               task.Wait();
               // The bool from ExecuteNonQuery is passed straight through as the update's outcome.
               return task.Result;
           }
           catch
           {
               return false;
           }
       }
   }
}
