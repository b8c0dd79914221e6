/*
 * Changes the Configuration.EmailServerPassword column to varbinary(64) as schema step 10467. The
 * class exposes the standard metadata properties, and ApplyUpdate sends one ALTER TABLE statement
 * through DatabaseUtils. It waits for the result and converts any exception into a false return.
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
   public class Update10467 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      private Guid _Guid;
      private DateTime _ReleaseDateTime;

      public override Guid ID
      {
         get
         {
            // The all-zero Guid means "not yet computed". After the first read, the cached value
            // is returned directly.
            if (_Guid == default(Guid))
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
            return _Guid;
         }
      }
      public override string Description
      {
         get { return "Change the size of the Email Server Password to 64 binary data"; }
      }
      public override int SchemaVersion
      {
         get { return 10467; }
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
            // ALTER COLUMN converts existing data in place. If SQL Server cannot convert the
            // current values to varbinary(64), the statement fails and ApplyUpdate returns false.
            string command = "ALTER TABLE Configuration ALTER COLUMN EmailServerPassword varbinary(64);";
            Task<bool> ret = DatabaseUtils.ExecuteNonQuery(connection, command);
            // Blocks until the asynchronous execution completes, so Result below never reads an
            // unfinished task.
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
