/*
 * Drops the stored procedure [resellers].[DeleteReseller] as schema step 10473. The class exposes
 * ID, Description, SchemaVersion and ReleaseDateTime for the updater, and ApplyUpdate runs one
 * DROP statement synchronously. It returns false if the connection is not ready or any exception
 * occurs.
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
   public class Update10473 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      private Guid _Guid;
      private DateTime _ReleaseDateTime;

      public override Guid ID
      {
         get
         {
            // Only the first read pays for GuidUtils.Create; later reads return the cached field.
            if (_Guid == default(Guid))
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
            return _Guid;
         }
      }
      public override string Description
      {
         get { return "Delete the stored procedure [resellers.DeleteReseller]"; }
      }
      public override int SchemaVersion
      {
         get { return 10473; }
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
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;
            // The DROP fails if the procedure does not exist, for example on a second run. That
            // failure is reported as false rather than thrown.
            string command = "DROP PROCEDURE [resellers].[DeleteReseller];";
            Task<bool> ret = DatabaseUtils.ExecuteNonQuery(connection, command);
            // Blocks until DatabaseUtils finishes so Result holds the final outcome.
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
