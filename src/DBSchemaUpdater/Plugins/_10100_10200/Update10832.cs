/*
 * Registers one schema update that creates the stored procedure customers.GetCustomersFilterRange,
 * which returns one page of an installation's customers whose DisplayName contains a filter text,
 * plus the total number of matches. The runner reads ID, SchemaVersion and ReleaseDateTime as
 * metadata and calls ApplyUpdate with a connection. ApplyUpdate checks the connection, sends the
 * CREATE script, blocks until it finishes and turns any exception into false.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.Threading.Tasks;


namespace DBSchemaUpdater.Plugins._10100_10200
{
 
   public class Update10832 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      public override Guid ID
      {
         get
         {
            // Guid.Empty marks "not computed yet"; the first read derives the ID from the
            // namespace constant and the full type name from GetType().ToString(), and later reads
            // return the cached value.
            if (_Guid == default(Guid))
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
            return _Guid;
         }
      }
      private Guid _Guid;

      public override string Description
      {
         get { return "Create Stored procedure [customers].[GetCustomersFilterRange]"; }
      }
      
      public override Int32 SchemaVersion
      {
         get { return 10832; }
      }
      
      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
               _ReleaseDateTime = new DateTime(2016, 4, 11);
            return _ReleaseDateTime;
         }
      }
      private DateTime _ReleaseDateTime;

      /// <summary>
      /// Declared with new, so it hides the base Clone; MemberwiseClone copies the cached ID and
      /// release date along with everything else.
      /// </summary>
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

            // Rows are 1-based and the range is inclusive: RangeFrom 21 and RangeTo 40 give OFFSET
            // 20 ROWS FETCH NEXT 20 ROWS, the 21st to 40th matches by DisplayName. @Total repeats
            // the same filter without paging, so both WHERE clauses must change together. A null
            // @Filter makes the LIKE pattern null and nothing matches.
            string sql =
            "CREATE PROCEDURE [customers].[GetCustomersFilterRange] \r\n" +
            "   @IDInstallation int = 0,\r\n" +
            "   @Filter nvarChar(255),\r\n" +
            "   @RangeFrom int = 0,\r\n" +
            "   @RangeTo int = 0,\r\n" +
            "   @Total int OUTPUT   \r\n" +
            "    \r\n" +
            "   AS\r\n" +
            "BEGIN\r\n" +
            "   SET NOCOUNT ON;   \r\n" +
            "   \r\n" +
            "   DECLARE @TempTable TABLE (IDCustomer int)      \r\n" +
            "\r\n" +
            "   SELECT IDCustomer INTO #TempTable FROM CustomersForInstallation WHERE IDInstallation = @IDInstallation\r\n" +
            "\r\n" +
            "   SELECT * FROM Customers WHERE ID In (SELECT IDCustomer FROM #TempTable) AND (DisplayName LIKE '%' + @Filter + '%')\r\n" +
            "   ORDER BY DisplayName OFFSET @RangeFrom - 1 ROWS FETCH NEXT (@RangeTo - @RangeFrom + 1) ROWS ONLY\r\n" +
            "\r\n" +
            "   SELECT @TOTAL = (SELECT Count(1) FROM Customers WHERE ID In (SELECT IDCustomer FROM #TempTable) AND (DisplayName LIKE '%' + @Filter + '%'))\r\n" +
            "   \r\n" +
            "END;"
            ;

            Task<Boolean> ExecuteNonQueryTask = DatabaseUtils.ExecuteNonQuery(connection, sql);
            // Wait blocks until the script has run; a failure inside the task is raised here and
            // lands in the catch.
            ExecuteNonQueryTask.Wait();

            return ExecuteNonQueryTask.Result;
         }
         catch
         {
            // Every exception, including a CREATE on a procedure that already exists, is reported
            // only as false.
            return false;
         }
      }
   }
}
