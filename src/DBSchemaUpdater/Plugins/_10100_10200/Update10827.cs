/*
 * Defines database update 10827, which creates the stored procedure
 * [customers].[GetCustomersRange] to return one page of an installation's customers, ordered by
 * DisplayName, plus their total count. ApplyUpdate checks the connection, runs the CREATE
 * PROCEDURE script, blocks until it finishes and returns its result. Any exception returns false
 * instead of propagating. The Applied and AppliedDateTime interface members pass straight through
 * to the base class state.
 */
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;




namespace DBSchemaUpdater.Plugins._10100_10200
{
   public class Update10827 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {

      /// <summary>
      /// MemberwiseClone makes a shallow copy, so the clone keeps the cached _Guid and
      /// _ReleaseDateTime values.
      /// </summary>
      public IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)base.MemberwiseClone();
      }

      /// <summary>
      /// An empty Guid means the ID has not been computed yet.
      /// </summary>
      private Guid _Guid;
      /// <summary>
      /// The ID is built once from the type's full name and GuidUtils.DnsNamespace, then cached in
      /// _Guid.
      /// </summary>
      public override Guid ID
      {
         get
         {
            if (_Guid == default(Guid))
            {
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
            }
            return _Guid;
         }
      }

      bool IDatabaseUpdatePlugin.Applied
      { 
         get
         {
            return base.Applied;
         }
         set
         {
            base.Applied = value;
         }
      }

      DateTime IDatabaseUpdatePlugin.AppliedDateTime
      { 
         get
         {
            return base.AppliedDateTime;
         }
         set
         {
            base.AppliedDateTime = value;
         }
      }

      public override string Description
      {
         get
         {
            return "Create Stored procedure [customers].[GetCustomersRange]";
         }
      }

      public override int SchemaVersion
      {
         get
         {
            return 10827;
         }
      }

      /// <summary>
      /// Filled lazily on first read, with default(DateTime) meaning not yet set.
      /// </summary>
      private DateTime _ReleaseDateTime;
      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
            {
               _ReleaseDateTime = new DateTime(2016, 4, 11);
            }
            return _ReleaseDateTime;
         }
      }
      
      public override bool ApplyUpdate(object connection)
      {
         try
         {
            // On a connection that is not ready, this returns false without running anything, and
            // debug builds raise an assertion.
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               Debug.Assert(false);
               return false;
            }

            // @RangeFrom and @RangeTo are a one-based inclusive range: for example, 11 and 20 give
            // OFFSET 10 ROWS FETCH NEXT 10 ROWS. @Total counts every customer ID copied into
            // #TempTable for the installation, not just the returned page.
            string Query =
            "CREATE PROCEDURE [customers].[GetCustomersRange]                           " +Environment.NewLine + 
            "   @IDInstallation int = 0,                                                " +Environment.NewLine + 
            "   @RangeFrom int = 0,                                                     " +Environment.NewLine +
            "   @RangeTo int = 0,                                                       " +Environment.NewLine +
            "   @Total int OUTPUT                                                       " +Environment.NewLine + 
            "                                                                           " +Environment.NewLine +  
            "   AS                                                                      " +Environment.NewLine + 
            "BEGIN                                                                      " +Environment.NewLine + 
            "   SET NOCOUNT ON;                                                         " +Environment.NewLine + 
            "                                                                           " +Environment.NewLine + 
            "   DECLARE @TempTable TABLE (IDCustomer int)                               " +Environment.NewLine + 
            "                                                                           " +Environment.NewLine + 
            "   SELECT IDCustomer INTO #TempTable FROM CustomersForInstallation         " +Environment.NewLine +
            "   WHERE IDInstallation = @IDInstallation                                  " +Environment.NewLine +
            "                                                                           " +Environment.NewLine +
            "   SELECT * FROM Customers WHERE ID In (SELECT IDCustomer FROM #TempTable) "+Environment.NewLine+
            "   ORDER BY DisplayName OFFSET @RangeFrom - 1 ROWS FETCH NEXT (@RangeTo - @RangeFrom + 1) ROWS ONLY"+Environment.NewLine+
            "                                                                           " +Environment.NewLine +
            "   SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM #TempTable)                 " +Environment.NewLine + 
            "                                                                           " +Environment.NewLine +
            "END;";

            // Wait blocks until the command completes. A failure inside the task is rethrown here
            // and caught below.
            Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, Query);
            task.Wait();
            return task.Result;
         }
         catch
         {
            // Every exception ends here, so callers see false instead of an exception.
            Debug.Assert(false);
            return false;
         }
      }

   }
}
