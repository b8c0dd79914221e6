/*
 * Schema step 10169 redefines the procedure that overwrites the Data column of one
 * ElectronicProductsBinaryData row. ApplyUpdate checks the connection, sends the ALTER PROCEDURE
 * batch, waits on the returned task and returns its bool. The ID, description, version and release
 * date properties identify the step, and the ID and date are computed once and cached.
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
   public class Update10169 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
            return "Edit Stored Procedure [electronicProductsBinaryData].[UpdateElectronicProductBinaryData] to return the number of rows affected";
         }
      }

      public override int SchemaVersion
      {
         get
         {
            return 10169;
         }
      }

      DateTime _ReleaseDateTime;
      public override System.DateTime ReleaseDateTime
      {
         get
         {
            // Filled on first read and kept. default(DateTime) marks the value as not yet set.
            if (_ReleaseDateTime == default(System.DateTime)) _ReleaseDateTime = new System.DateTime(2015, 10, 6);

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

            // Only Data is rewritten. ID, binary type and company code serve purely to find the
            // row, so a key that does not exist changes nothing and reports 0 rows affected.
            string query = @"ALTER PROCEDURE [electronicProductsBinaryData].[UpdateElectronicProductBinaryData]
    @ID int,
    @Data varbinary(max),
    @ElectronicProductBinaryType tinyint,
    @AACompanyCode tinyint
AS 
BEGIN    
    SET NOCOUNT OFF;
    UPDATE ElectronicProductsBinaryData SET 
        Data = @Data
WHERE (ID = @ID) AND (ElectronicProductBinaryType = @ElectronicProductBinaryType) AND (AACompanyCode = @AACompanyCode);
END;";

            System.Threading.Tasks.Task<bool> result = DatabaseUtils.ExecuteNonQuery(connection, query);
            result.Wait();

            return result.Result;
         }
         catch
         {
            // Any exception, including the AggregateException that Wait throws for a faulted task,
            // is reported as false instead of being passed on.
            return false;
         }
      }
   }
}
