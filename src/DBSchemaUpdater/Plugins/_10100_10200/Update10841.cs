/*
 * Plugin that rewrites the customer-ID procedure. ApplyUpdate checks the connection, executes one
 * ALTER PROCEDURE batch and waits for it. It returns true only when the execution task reports
 * success, and false on any exception.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.Threading.Tasks;


namespace DBSchemaUpdater.Plugins._10100_10200
{
 
   /// <summary>
   /// Redefines GetNextIDCustomer over the single Counters table, which has no WHERE clause, so it
   /// assumes exactly one counter row.
   /// </summary>
   public class Update10841 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      public override Guid ID
      {
         get
         {
            // The ID comes from GetType().ToString(), so it depends on the namespace-qualified
            // class name.
            if (_Guid == default(Guid))
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
            return _Guid;
         }
      }
      private Guid _Guid;

      public override string Description
      {
         get { return "Change Stored procedure [counters].[GetNextIDCustomer]"; }
      }
      
      public override Int32 SchemaVersion
      {
         get { return 10841; }
      }
      
      public override DateTime ReleaseDateTime
      {
         get
         {
            // The release date is fixed and built lazily on first read.
            if (_ReleaseDateTime == default(DateTime))
               _ReleaseDateTime = new DateTime(2016, 4, 15);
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
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
               return false;

            // @NewIDCustomer gets the incremented NextIDCustomer value from the same UPDATE, and
            // subtracting 1 yields the value reserved for this call. For example, 50 becomes 51 in
            // the table and 50 is returned.
            string sql =
            "ALTER PROCEDURE [counters].[GetNextIDCustomer]\r\n" +
            "@NewIDCustomer int output\r\n" +
            "AS\r\n" +
            "BEGIN\r\n" +
            "   SET NOCOUNT ON;\r\n" +
            "   UPDATE Counters SET @NewIDCustomer = NextIDCustomer = NextIDCustomer + 1\r\n" +
            "   SET @NewIDCustomer = @NewIDCustomer - 1\r\n" +
            "END;"
             ;

            Task<Boolean> ExecuteNonQueryTask = DatabaseUtils.ExecuteNonQuery(connection, sql);
            ExecuteNonQueryTask.Wait();

            // Result is read only after Wait, so it does not block again here.
            return ExecuteNonQueryTask.Result;
         }
         catch
         {
            return false;
         }
      }
   }
}
