/*
 * Schema update plugin that, given a ready connection, creates a stored procedure that writes the
 * email server name, port, username and password into Configuration, raises RecordVersion and
 * returns the new value through an output parameter. The identity, description and version members
 * describe the update, and ApplyUpdate runs the script synchronously and reports success as a
 * bool.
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
   /// <summary>
   /// Creates configuration.SetConfigurationEmailServer, which writes all email server settings at
   /// once and returns the new RecordVersion.
   /// </summary>
   public class Update10464 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      private Guid _Guid;
      private DateTime _ReleaseDateTime;

      public override Guid ID
      {
         get
         {
            // Computed on first read from GuidUtils.DnsNamespace and the full type name, then
            // cached in _Guid for later reads.
            if (_Guid == default(Guid))
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
            return _Guid;
         }
      }
      public override string Description
      {
         get { return "Adding the Stored Proedure [Configuration].[SetConfigurationEmailServer]"; }
      }
      public override int SchemaVersion
      {
         get { return 10464; }
      }
      public override DateTime ReleaseDateTime
      {
         get
         {
            // Same lazy caching as ID, with default(DateTime) meaning the value has not been set
            // yet.
            if (_ReleaseDateTime == default(DateTime))
               _ReleaseDateTime = new DateTime(2015, 01, 18);
            return _ReleaseDateTime;
         }
      }
      public IDatabaseUpdatePlugin Clone()
      {
         // Shallow copy, so the cached _Guid and _ReleaseDateTime values travel with the clone.
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }

      public override bool ApplyUpdate(Object connection)
      {
         try
         {
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;
            // The UPDATE has no WHERE clause, so every Configuration row gets the settings and its
            // own RecordVersion raised by one; OUTPUT collects the new versions and TOP 1 picks
            // one. For example, RecordVersion 7 becomes 8 and @NewRecordVersion is 8. With an
            // empty table nothing is selected and @NewRecordVersion keeps its incoming value.
            string command = 
               "CREATE PROCEDURE [configuration].[SetConfigurationEmailServer]    \r\n" +
               "   @EmailServerName varchar(50),\r\n" +
               "   @EmailServerPort int,\r\n" +
               "    @EmailServerUsername varchar(50),\r\n" +
               "    @EmailServerPassword varbinary(32),      \r\n" +
               "   @NewRecordVersion int OUTPUT\r\n"+

               "AS     \r\n"+
               "BEGIN\r\n" +
               "    SET NOCOUNT OFF;\r\n\r\n" +
               "   DECLARE @TempTable TABLE (RecordVersion int)\r\n\r\n"+
               "    UPDATE Configuration SET \r\n" +
               "      RecordVersion = RecordVersion + 1,\r\n" +
               "      EmailServer = @EmailServerName,\r\n" +
               "      EmailServerPort = @EmailServerPort,\r\n" +
               "      EmailServerUsername = @EmailServerUsername,\r\n" +
               "      EmailServerPassword = @EmailServerPassword\r\n" +
               "   OUTPUT INSERTED.RecordVersion INTO @TempTable\r\n\r\n"+
               "   SELECT TOP 1 @NewRecordVersion = RecordVersion FROM @TempTable\r\n\r\n"+
               "END;";
            // Wait blocks until the command finishes; any exception, including one rethrown by
            // Wait, reaches the catch and yields false.
            Task<bool> ret = DatabaseUtils.ExecuteNonQuery(connection, command);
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
