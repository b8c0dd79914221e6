/*
 * Schema step 10167 for the updater. It supplies an ID, a description, a version number and a
 * release date, and ApplyUpdate redefines the procedure that inserts one row into
 * ElectronicProductsBinaryData. ApplyUpdate checks that the connection can run a command, sends a
 * single ALTER PROCEDURE batch, blocks until it finishes, and turns any exception into false.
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
   public class Update10167 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      private System.Guid _Guid = new System.Guid();

      public override System.Guid ID
      {
         get
         {
            // Computed on first read from the namespace constant and the full type name, then
            // cached. The empty Guid doubles as the "not yet computed" marker.
            if (_Guid == default(System.Guid)) _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());

            return _Guid;
         }
      }

      public override string Description
      {
         get
         {
            return "Edit Stored Procedure [electronicProductsBinaryData].[CreateElectronicProductBinaryData] to return the number of rows affected";
         }
      }

      public override int SchemaVersion
      {
         get
         {
            return 10167;
         }
      }

      DateTime _ReleaseDateTime;
      public override System.DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(System.DateTime)) _ReleaseDateTime = new System.DateTime(2015, 10, 6);

            return _ReleaseDateTime;
         }
      }

      public IDatabaseUpdatePlugin Clone()
      {
         // Shallow copy, so the clone carries the already cached ID and release date with it.
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (!connection.IsConnectionReadyForExecuteACommand()) return false;

            // SET NOCOUNT OFF makes SQL Server send the rows-affected count back to the caller, so
            // a successful insert reports 1. ALTER only succeeds if the procedure already exists.
            string query = @"ALTER PROCEDURE [electronicProductsBinaryData].[CreateElectronicProductBinaryData]
    @ID int,
    @Data varbinary(max),
    @ElectronicProductBinaryType tinyint,
    @AACompanyCode tinyint
AS     
BEGIN
    SET NOCOUNT OFF;
    INSERT INTO ElectronicProductsBinaryData (ID, Data, ElectronicProductBinaryType,AACompanyCode)
   VALUES (@ID, @Data, @ElectronicProductBinaryType,@AACompanyCode);
END;";

            System.Threading.Tasks.Task<bool> result = DatabaseUtils.ExecuteNonQuery(connection, query);
            // Wait blocks this thread. A faulted task rethrows here as an AggregateException,
            // which the catch below turns into false.
            result.Wait();

            return result.Result;
         }
         catch
         {
            return false;
         }
      }
   }
}
