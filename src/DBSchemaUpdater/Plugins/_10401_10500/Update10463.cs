/*
 * Creates the stored procedure [configuration].[GetConfigurationEmailServer], which returns the
 * email server settings and RecordVersion from dbo.Configuration. Like the other numbered updates,
 * it exposes an ID, a description, a SchemaVersion and a release date, plus an ApplyUpdate that
 * runs one SQL batch synchronously and maps any failure to false.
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
   public class Update10463 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      private Guid _Guid;
      private DateTime _ReleaseDateTime;

      public override Guid ID
      {
         get
         {
            // Lazy initialisation: default(Guid) marks an ID not yet computed, and the result is
            // cached in _Guid for later reads.
            if (_Guid == default(Guid))
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
            return _Guid;
         }
      }
      public override string Description
      {
         get { return "Adding the Stored Proedure [Configuration].[GetConfigurationEmailServer]"; }
      }
      public override int SchemaVersion
      {
         get { return 10463; }
      }
      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
               _ReleaseDateTime = new DateTime(2015, 01, 14);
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
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;
            // CREATE PROCEDURE has to be the only statement in its batch, so the command contains
            // nothing else. SQL Server rejects the procedure at creation if dbo.Configuration
            // exists but lacks RecordVersion, so the column from Update10462 must already be
            // there.
            string command = 
               "CREATE PROCEDURE [configuration].[GetConfigurationEmailServer]    \r\n"+
               "   AS\r\n"+
               "BEGIN\r\n" +
               "   SET NOCOUNT ON;\r\n" +
               "   SELECT EmailServerUsername, EmailServer, EmailServerPort, EmailServerPassword, RecordVersion FROM dbo.Configuration \r\n"+
               "END;";
            Task<bool> ret = DatabaseUtils.ExecuteNonQuery(connection, command);
            // ExecuteNonQuery is asynchronous, so Wait forces it to finish before Result is read.
            // A failure inside the task is rethrown here and caught below.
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
