/*
 * Creates the stored procedure [customers].[SetCustomerDCS_ID], which stores a DCS_ID value on the
 * Customers row chosen by ID. ApplyUpdate returns false if the connection is not ready. Otherwise
 * it sends the CREATE PROCEDURE text through DatabaseUtils.ExecuteNonQuery, waits for it and
 * returns the task's result.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._10901_11000
{
   public class Update10996 : DatabaseUpdatePluginBase ,IDatabaseUpdatePlugin
   {
      private Guid _Guid;
      public override Guid ID
      {
         get
         {
            if (_Guid == default(Guid))
            {
               // The value is computed only while _Guid still holds the zero value and is then
               // cached, so repeated reads return the same identifier for this type.
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace,
               this.GetType().ToString());
            }

            return _Guid;
         }
      }

      public override string Description
      {
         get { return "Create the stored proceudre [customers].[SetCustomerDCS_ID]"; }
      }

      public override int SchemaVersion
      {
         get { return 10996; }
      }

      private DateTime _ReleaseDateTime;
      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
            {
               _ReleaseDateTime = new DateTime(2016, 5, 27);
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

            // Both parameters are required. The row is found by ID alone, with no installation
            // filter, and SET NOCOUNT OFF lets the caller see how many rows changed.
            var SQLCommand = "CREATE PROCEDURE [customers].[SetCustomerDCS_ID] \r\n" +
"   @ID int,\r\n" +
"    @DCS_ID int\r\n" +
"AS\r\n" +
"BEGIN\r\n" +
"   SET NOCOUNT OFF;\r\n" +
"\r\n" +
"   UPDATE Customers SET \r\n" +
"         DCS_ID = @DCS_ID WHERE ID = @ID\r\n" +
"\r\n" +
"END;";

            var task = DatabaseUtils.ExecuteNonQuery(connection, SQLCommand);

            // Blocking on the task keeps ApplyUpdate synchronous; a faulted task throws here, and
            // the catch returns false.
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
