/*
 * Creates [resellers].[GetResellerField], which reads one selectable contact column of a reseller
 * together with its RecordVersion. The class carries the usual update metadata, and ApplyUpdate
 * sends the CREATE batch on the given connection, waits for it, and returns false on any
 * exception.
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
   public class Update10470 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      private Guid _Guid;
      private DateTime _ReleaseDateTime;

      public override Guid ID
      {
         get
         {
            // Lazy cache: the Guid is computed on the first ID read and reused after that.
            if (_Guid == default(Guid))
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
            return _Guid;
         }
      }
      public override string Description
      {
         get { return "Add the stored procedure [resellers.GetResellerField]"; }
      }
      public override int SchemaVersion
      {
         get { return 10470; }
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
            // @IDField chooses the column: 1 returns MobilePhone, 2 returns Email, 3 returns
            // PrefixPhone, and any other value returns NULL. For example, @IDReseller = 7 with
            // @IDField = 2 yields that reseller's Email and RecordVersion. An ID with no matching
            // reseller yields no row. The first result column has no name, so callers must read it
            // by position.
            string command = "CREATE PROCEDURE [resellers].[GetResellerField] \r\n" +
               "   @IDReseller int,\r\n"+
               "    @IDField int \r\n"+
               "AS\r\n"+
               "BEGIN\r\n" +
               "   SET NOCOUNT ON;\r\n" +
               "   SELECT \r\n" +
               "      CASE @IDField\r\n" +
               "         WHEN 1 THEN MobilePhone\r\n" +
               "         WHEN 2 THEN Email\r\n" +
               "         WHEN 3 THEN PRefixPhone\r\n"+
               "               ELSE NULL\r\n"+
               "   END , RecordVersion FROM dbo.Resellers WHERE ID = @IDReseller\r\n"+
               "END;";
            Task<bool> ret = DatabaseUtils.ExecuteNonQuery(connection, command);
            // Blocks on the task so the created-or-failed outcome is known before returning.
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
