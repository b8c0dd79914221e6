/*
 * Creates the stored procedure [aaKeys].[GetAAKeysByInstallation], which returns every AAKeys
 * column for the rows of one installation and company code. The plugin only defines the procedure:
 * ApplyUpdate checks the connection, runs the CREATE PROCEDURE text through
 * DatabaseUtils.ExecuteNonQuery, waits, and returns the task's boolean result.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._10901_11000
{
   public class Update10994 : DatabaseUpdatePluginBase ,IDatabaseUpdatePlugin
   {
      private Guid _Guid;
      public override Guid ID
      {
         get
         {
            // The zero Guid marks the value as unset, so the identifier is derived from the type
            // name once and then kept in _Guid.
            if (_Guid == default(Guid))
            {
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace,
               this.GetType().ToString());
            }

            return _Guid;
         }
      }

      public override string Description
      {
         get { return "Create the stored proceudre [aaKeys].[GetAAKeysByInstallation]"; }
      }

      public override int SchemaVersion
      {
         get { return 10994; }
      }

      private DateTime _ReleaseDateTime;
      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
            {
               _ReleaseDateTime = new DateTime(2016, 5, 26);
            }

            return _ReleaseDateTime;
         }
      }

      //shallow clone would be sufficient and it would be performed automatically by MemberwiseClone(), no need to overried
      public IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            // If the connection is not ready for a command, the update ends with false before any
            // SQL is sent.
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
            }

            // SELECT * returns a result set when the procedure is called later; here
            // ExecuteNonQuery only creates the procedure. Both parameters default to 0, which
            // matches only rows holding 0.
            var SQLCommand = "CREATE PROCEDURE [aaKeys].[GetAAKeysByInstallation]\r\n" +
"@IDInstallation int = 0,\r\n" +
"@AACompanyCode tinyint = 0\r\n" +
"AS\r\n" +
"BEGIN\r\n" +
"   SET NOCOUNT OFF;\r\n" +
"   SELECT * FROM AAKeys WHERE (IDInstallation = @IDInstallation) AND (AACompanyCode = @AACompanyCode);   \r\n" +
"END;";

            var task = DatabaseUtils.ExecuteNonQuery(connection, SQLCommand);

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
