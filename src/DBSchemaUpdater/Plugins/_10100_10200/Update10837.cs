/*
 * Registers one schema update that creates systems.CheckExistsCYMENEX, a lookup that reports
 * whether a Systems row has the given SystemNo. ApplyUpdate checks the connection, sends the
 * script, waits for it and converts any exception into false.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.Threading.Tasks;


namespace DBSchemaUpdater.Plugins._10100_10200
{
 
   /// <summary>
   /// Creates CheckExistsCYMENEX; CREATE fails if the procedure already exists, and that failure is
   /// reported as false.
   /// </summary>
   public class Update10837 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      public override Guid ID
      {
         get
         {
            // The ID is derived once from the namespace constant and GetType().ToString() and then
            // cached.
            if (_Guid == default(Guid))
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
            return _Guid;
         }
      }
      private Guid _Guid;

      public override string Description
      {
         get { return "Create Stored procedure [systems].[CheckExistsCYMENEX]"; }
      }
      
      public override Int32 SchemaVersion
      {
         get { return 10837; }
      }
      
      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
               _ReleaseDateTime = new DateTime(2016, 4, 12);
            return _ReleaseDateTime;
         }
      }
      private DateTime _ReleaseDateTime;

      public new IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }

      public override Boolean ApplyUpdate(object connection)
      {
         try
         {
            // Returns false without sending SQL when the connection is not ready.
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
               return false;

            // The procedure returns one single-column row: 1 when a Systems row has that SystemNo,
            // otherwise 0, because ISNULL turns the empty subquery result into 0. The subquery
            // must yield at most one row; two rows with the same SystemNo raise an error. The
            // char(15) parameter truncates longer input and pads shorter input with spaces, and
            // trailing spaces are ignored in the = comparison.
            string sql =
            "CREATE PROCEDURE [systems].[CheckExistsCYMENEX]\r\n" +
            "   @CYMENEX char(15)\r\n" +
            "AS\r\n" +
            "BEGIN\r\n" +
            "   SET NOCOUNT OFF;   \r\n" +
            "   SELECT ISNull((SELECT 1 from Systems where SystemNo = @CYMENEX), 0)    \r\n" +
            "END;;"
            ;

            Task<Boolean> ExecuteNonQueryTask = DatabaseUtils.ExecuteNonQuery(connection, sql);
            // The Wait call makes the update synchronous; task failures are raised here.
            ExecuteNonQueryTask.Wait();

            return ExecuteNonQueryTask.Result;
         }
         catch
         {
            return false;
         }
      }
   }
}
