/*
 * Registers one schema update that redefines
 * customersForInstallation.ExistsCustomerForInstallation so it reports, as a one-row result,
 * whether a customer is linked to an installation in CustomersForInstallation. The procedure must
 * already exist, because the script uses ALTER. ApplyUpdate checks the connection, runs the script
 * synchronously and returns the Boolean result of the execution, or false on any exception.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.Threading.Tasks;


namespace DBSchemaUpdater.Plugins._10100_10200
{
 
   public class Update10840 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      public override Guid ID
      {
         get
         {
            // Computed on first access from the namespace constant and the full type name, then
            // kept.
            if (_Guid == default(Guid))
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
            return _Guid;
         }
      }
      private Guid _Guid;

      public override string Description
      {
         get { return "Change Stored procedure [customersForInstallation].[ExistsCustomerForInstallation]"; }
      }
      
      public override Int32 SchemaVersion
      {
         get { return 10840; }
      }
      
      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
               _ReleaseDateTime = new DateTime(2016, 4, 14);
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

            // The result set is a single row holding 1 or 0, for example 1 for customer 7 on
            // installation 3 when that pair is present. With both parameters left at their default
            // of 0, only a row with IDInstallation 0 and IDCustomer 0 would give 1. SET NOCOUNT ON
            // suppresses row-count messages, so the caller only gets the SELECT output.
            string sql =
            "ALTER PROCEDURE [customersForInstallation].[ExistsCustomerForInstallation]\r\n" +
            "    @IDCustomer   int = 0,\r\n" +
            "    @IDInstallation int = 0\r\n" +
            "AS\r\n" +
            "BEGIN\r\n" +
            "   SET NOCOUNT ON;\r\n" +
            "\r\n" +
            "   If EXISTS (SELECT TOP 1 1 FROM CustomersForInstallation WHERE IDInstallation = @IDInstallation AND IDCustomer = @IDCustomer)\r\n" +
            "      SELECT 1      \r\n" +
            "   ELSE\r\n" +
            "      SELECT 0\r\n" +
            "END;"
            ;

            Task<Boolean> ExecuteNonQueryTask = DatabaseUtils.ExecuteNonQuery(connection, sql);
            // Blocks until the ALTER completes; failures come back as exceptions.
            ExecuteNonQueryTask.Wait();

            return ExecuteNonQueryTask.Result;
         }
         catch
         {
            // A missing procedure or any other error is reported only as false.
            return false;
         }
      }
   }
}
