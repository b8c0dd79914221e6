/*
 * Creates the stored procedure [configuration].[GetRecordVersion], which reads the RecordVersion
 * column of Configuration. The class supplies the usual update metadata, and ApplyUpdate runs the
 * CREATE batch on the passed connection, returning false when the connection is not ready or the
 * command fails.
 */
using System;
using System.Data.Common;
using System.Threading.Tasks;
using System.Data.SqlClient;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10401_10500
{
   public class Update10466 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      private Guid _Guid;
      private DateTime _ReleaseDateTime;

      public override Guid ID
      {
         get
         {
            // Computed on the first ID read and then reused. Each instance fills its own field.
            if (_Guid == default(Guid))
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
            return _Guid;
         }
      }
      public override string Description
      {
         get { return "Add the Stored Proedure [Configuration].[GetRecordVersion]"; }
      }
      public override int SchemaVersion
      {
         get { return 10466; }
      }
      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
               _ReleaseDateTime = new DateTime(2015, 01, 18);
            return _ReleaseDateTime;
         }
      }
      public IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }

      public override bool ApplyUpdate(Object connection)
      {
         try
         {
            // Returns false before building any SQL when the helper says the connection cannot
            // execute a command yet.
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;
            // The SELECT has no WHERE clause, so it returns RecordVersion for every Configuration
            // row: zero rows if the table is empty, several if it holds several. It reads the
            // column added by Update10462, which must already exist.
            string command = 
               "CREATE PROCEDURE [configuration].[GetRecordVersion]\r\n" +
               "AS     \r\n"+
               "BEGIN\r\n" +
               "    SET NOCOUNT ON;\r\n\r\n" +
               "    SELECT RecordVersion FROM Configuration\r\n\r\n"+
               "END;";
            Task<bool> ret = DatabaseUtils.ExecuteNonQuery(connection, command);
            // Waiting on the task here keeps ApplyUpdate synchronous. Any exception from the
            // command is caught below and reported as false.
            ret.Wait();
            return ret.Result;
         }
         catch
         {
            return false;
         }
      }
   }
}
