/*
 * Creates [resellers].[SetResellerField], which writes one chosen contact column of a reseller and
 * bumps its RecordVersion. The new version comes back through an OUTPUT parameter. As with the
 * other steps, ApplyUpdate runs the CREATE batch synchronously and reports success as a bool, and
 * the procedure relies on the Resellers.RecordVersion column from Update10469.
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
   public class Update10471 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      private Guid _Guid;
      private DateTime _ReleaseDateTime;

      public override Guid ID
      {
         get
         {
            // Computed once per instance and cached. The zero Guid stands for "not set".
            if (_Guid == default(Guid))
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
            return _Guid;
         }
      }
      public override string Description
      {
         get { return "Add the stored procedure [resellers.SetResellerField]"; }
      }
      public override int SchemaVersion
      {
         get { return 10471; }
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
            // Each assignment writes @FieldValue only to the column picked by @IDField (1
            // MobilePhone, 2 Email, 3 PrefixPhone) and rewrites the others with their own values.
            // RecordVersion is incremented even when @IDField matches none of them. Example:
            // version 4 with @IDField = 1 sets MobilePhone and returns @NewRecordVersion = 5.
            // OUTPUT INTO a table variable captures the incremented value. If no row matches
            // @IDReseller, @TempTable stays empty and the final SELECT assigns nothing to
            // @NewRecordVersion. SET NOCOUNT OFF keeps the affected-row count visible to callers.
            string command = 
               "CREATE PROCEDURE [resellers].[SetResellerField] \r\n"+
               "    @IDReseller int,\r\n"+
               "    @IDField int,\r\n"+
               "    @FieldValue varchar(MAX),\r\n"+
               "   @NewRecordVersion int OUTPUT\r\n"+
               "AS\r\n"+
               "BEGIN\r\n"+
               "   SET NOCOUNT OFF;\r\n\r\n" +
               "   DECLARE @TempTable TABLE (RecordVersion int)   \r\n\r\n"+
               "   UPDATE Resellers SET \r\n" +
               "         MobilePhone = (CASE WHEN @IDField = 1 THEN @FieldValue ELSE MobilePhone END),\r\n" +
               "         Email = (CASE WHEN @IDField = 2 THEN @FieldValue ELSE Email END),\r\n"+
               "         PrefixPhone = (CASE WHEN @IDField = 3 THEN @FieldValue ELSE PrefixPhone END),\r\n"+
               "            RecordVersion = RecordVersion + 1 \r\n" +
               "      OUTPUT INSERTED.RecordVersion INTO @TempTable\r\n"+
               "      WHERE ID = @IDReseller\r\n\r\n"+
               "   SELECT TOP 1 @NewRecordVersion = RecordVersion FROM @TempTable\r\n"+
               "   \r\nEND;";
            Task<bool> ret = DatabaseUtils.ExecuteNonQuery(connection, command);
            // Waits for the asynchronous execution and then reads its bool result. Exceptions fall
            // through to the catch.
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
