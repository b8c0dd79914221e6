/*
 * Drops the stored procedure [resellers].[UpdateResellerByID] as schema step 10472, following the
 * single-field writer created by Update10471. ApplyUpdate checks the connection, runs the DROP
 * statement through DatabaseUtils, and waits for it. It returns true only when the helper reports
 * success.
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
   public class Update10472 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      private Guid _Guid;
      private DateTime _ReleaseDateTime;

      public override Guid ID
      {
         get
         {
            // Computes the identifier on first access and keeps it in _Guid. The default value
            // marks the field as empty.
            if (_Guid == default(Guid))
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
            return _Guid;
         }
      }
      public override string Description
      {
         get { return "Delete the stored procedure [resellers.UpdateResellerByID]"; }
      }
      public override int SchemaVersion
      {
         get { return 10472; }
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
            // There is no IF EXISTS guard, so the statement fails when the procedure is missing,
            // which makes ApplyUpdate return false.
            string command = "DROP PROCEDURE [resellers].[UpdateResellerByID];";
            Task<bool> ret = DatabaseUtils.ExecuteNonQuery(connection, command);
            // Wait keeps the call synchronous. An error in the task is rethrown here and caught
            // below.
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
