/*
 * Drops the stored procedure [configuration].[UpdateEmailServerInformation] as schema step 10465.
 * The updater reads the metadata properties, and ApplyUpdate runs one DROP statement on the given
 * connection, returning true or false.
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
   public class Update10465 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      private Guid _Guid;
      private DateTime _ReleaseDateTime;

      public override Guid ID
      {
         get
         {
            // The computed Guid is cached, so GuidUtils.Create runs at most once per instance
            // unless it returns the all-zero Guid.
            if (_Guid == default(Guid))
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
            return _Guid;
         }
      }
      public override string Description
      {
         get { return "Delete the Stored Proedure [Configuration].[UpdateEmailServerInformation]"; }
      }
      public override int SchemaVersion
      {
         get { return 10465; }
      }
      public override DateTime ReleaseDateTime
      {
         get
         {
            // The date is built on first read and cached. default(DateTime) serves as the "unset"
            // marker.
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
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;
            // DROP PROCEDURE without an existence check fails when the procedure is already gone,
            // for example on a rerun. ApplyUpdate then returns false.
            string command = "DROP PROCEDURE [configuration].[UpdateEmailServerInformation];";
            Task<bool> ret = DatabaseUtils.ExecuteNonQuery(connection, command);
            // The calling thread blocks here, so ApplyUpdate stays synchronous even though the
            // helper returns a Task.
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
