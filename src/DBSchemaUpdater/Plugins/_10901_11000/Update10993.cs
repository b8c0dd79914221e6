/*
 * Creates the stored procedure [aaKeys].[SetAAKeyMarkingByID], which writes Marking on the AAKeys
 * rows that match an ID and a company code. ApplyUpdate returns false when the connection is not
 * ready. Otherwise it runs the CREATE PROCEDURE text synchronously and returns the command's
 * success flag.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._10901_11000
{
   public class Update10993 : DatabaseUpdatePluginBase ,IDatabaseUpdatePlugin
   {
      private Guid _Guid;
      public override Guid ID
      {
         get
         {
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
         get { return "Create the stored proceudre [aaKeys].[SetAAKeyMarkingByID]"; }
      }

      public override int SchemaVersion
      {
         get { return 10993; }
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
         // The copy gets the current cached _Guid and _ReleaseDateTime values, which are both
         // value types, so it shares nothing with the original.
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

            // @Marking defaults to null, so a call without it clears Marking on the matched row;
            // @ID and @AACompanyCode default to 0.
            var SQLCommand = "CREATE PROCEDURE [aaKeys].[SetAAKeyMarkingByID]\r\n" +
"@Marking varchar(25) = null,\r\n" +
"@ID int = 0,\r\n" +
"@AACompanyCode tinyint = 0\r\n" +
"AS\r\n" +
"BEGIN\r\n" +
"   SET NOCOUNT OFF;\r\n" +
"   UPDATE AAKeys SET Marking = @Marking WHERE (ID = @ID) AND (AACompanyCode = @AACompanyCode);   \r\n" +
"END;";

            var task = DatabaseUtils.ExecuteNonQuery(connection, SQLCommand);

            task.Wait();

            return task.Result;
         }
         catch
         {
            // Any exception is reported as false instead of being thrown on, for example SQL
            // Server rejecting CREATE PROCEDURE because the procedure already exists.
            return false;
         }
      }
   }
}
