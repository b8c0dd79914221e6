/*
 * Creates the stored procedure [aaKeys].[SetAAKeyType], which sets KeyType on the AAKeys rows that
 * match both @ID and @AACompanyCode. ApplyUpdate checks the connection, sends the CREATE PROCEDURE
 * text through DatabaseUtils.ExecuteNonQuery and blocks until it has the result. ID is built on
 * first read and then cached.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._10901_11000
{
   public class Update10992 : DatabaseUpdatePluginBase ,IDatabaseUpdatePlugin
   {
      private Guid _Guid;
      public override Guid ID
      {
         get
         {
            // default(Guid) means the value has not been computed yet, so it is built from this
            // type's full name on the first read and reused after that.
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
         get { return "Create the stored proceudre [aaKeys].[SetAAKeyType]"; }
      }

      public override int SchemaVersion
      {
         get { return 10992; }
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
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
            }

            // Every parameter defaults to 0, so a call that omits @ID or @AACompanyCode matches
            // only rows holding 0. SET NOCOUNT OFF lets the caller see how many rows were updated.
            var SQLCommand = "CREATE PROCEDURE [aaKeys].[SetAAKeyType]\r\n" +
"@KeyType tinyint = 0,\r\n" +
"@ID int = 0,\r\n" +
"@AACompanyCode tinyint = 0\r\n" +
"AS\r\n" +
"BEGIN\r\n" +
"   SET NOCOUNT OFF;\r\n" +
"   UPDATE AAKeys SET KeyType = @KeyType WHERE (ID = @ID) AND (AACompanyCode = @AACompanyCode);   \r\n" +
"END;";

            var task = DatabaseUtils.ExecuteNonQuery(connection, SQLCommand);

            // If the task faults, Wait rethrows it as an exception, and the catch below turns that
            // into false.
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
