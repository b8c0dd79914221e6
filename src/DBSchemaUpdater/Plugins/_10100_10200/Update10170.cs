/*
 * Schema step 10170 adds one fixed Code/Brand row to the branding codes table. ApplyUpdate checks
 * the connection and builds the INSERT using the table name from DatabaseUtils.GetDBTableName. It
 * then runs the statement and waits, returning the command's bool result, or false on any
 * exception.
 */
using System;
using System.Threading.Tasks;


using Interfaces.Entities.AdminTool;

using DBSchemaUpdaterCommon;

using Optional;

using DBSchemaUpdater.Utils.Misc;
using System.Transactions;

namespace DBSchemaUpdater.Plugins._10100_10200
{
   public class Update10170 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      private System.Guid _Guid = new System.Guid();

      public override System.Guid ID
      {
         get
         {
            if (_Guid == default(System.Guid)) _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());

            return _Guid;
         }
      }

      public override string Description
      {
         get
         {
            return "Add new codes to the branding codes table";
         }
      }

      public override int SchemaVersion
      {
         get
         {
            return 10170;
         }
      }

      DateTime _ReleaseDateTime;
      public override System.DateTime ReleaseDateTime
      {
         get
         {
            // Computed lazily and cached. The default DateTime value means "not yet set".
            if (_ReleaseDateTime == default(System.DateTime)) _ReleaseDateTime = new System.DateTime(2015, 10, 9);

            return _ReleaseDateTime;
         }
      }

      public IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (!connection.IsConnectionReadyForExecuteACommand()) return false;

            // The code and brand are literals in the SQL text; only the table name is substituted.
            // No existence check guards the row, so a second run either inserts again or fails,
            // depending on the table's keys.
            string query = string.Format("INSERT INTO {0} (Code, Brand) VALUES (26, 'Keso');", DatabaseUtils.GetDBTableName("BrandingCodes"));

            System.Threading.Tasks.Task<bool> result = DatabaseUtils.ExecuteNonQuery(connection, query);
            result.Wait();

            // Returns whatever bool DatabaseUtils.ExecuteNonQuery produced for the INSERT.
            return result.Result;
         }
         catch
         {
            return false;
         }
      }
   }
}
