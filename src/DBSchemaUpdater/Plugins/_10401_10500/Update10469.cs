/*
 * Adds an integer RecordVersion column to the Resellers table as schema step 10469. The pattern
 * matches the Configuration change in Update10462. The updater reads ID, Description,
 * SchemaVersion and ReleaseDateTime, and ApplyUpdate runs the single ALTER statement, returning
 * true only when DatabaseUtils reports success.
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
   public class Update10469 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      private Guid _Guid;
      private DateTime _ReleaseDateTime;

      public override Guid ID
      {
         get
         {
            // The computed Guid is stored in _Guid so later reads skip the GuidUtils call.
            if (_Guid == default(Guid))
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
            return _Guid;
         }
      }
      public override string Description
      {
         get { return "Add the recordVersion field into the Resellers Table"; }
      }
      public override int SchemaVersion
      {
         get { return 10469; }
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
            // Existing reseller rows receive 1 through the NOT NULL DEFAULT(1) clause. Update10470
            // and Update10471 read and increment this column. Running this step twice fails on the
            // duplicate column.
            string command = "ALTER TABLE Resellers ADD RecordVersion Int NOT NULL DEFAULT(1);";
            Task<bool> ret = DatabaseUtils.ExecuteNonQuery(connection, command);
            // Wait turns the asynchronous helper into a blocking call. A faulted task rethrows
            // here and lands in the catch.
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
