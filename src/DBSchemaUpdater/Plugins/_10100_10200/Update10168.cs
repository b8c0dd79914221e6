/*
 * Schema step 10168 redefines the procedure that deletes ElectronicProductsBinaryData rows
 * matching an ID, a binary type and a company code. It also supplies its ID, description, version
 * and release date. ApplyUpdate checks the connection, sends one ALTER PROCEDURE batch, waits for
 * it and returns the command's bool result, with any exception reported as false.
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
   public class Update10168 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      private System.Guid _Guid = new System.Guid();

      public override System.Guid ID
      {
         get
         {
            // Lazily derived from the namespace-qualified type name, so renaming or moving the
            // class changes the input this ID comes from.
            if (_Guid == default(System.Guid)) _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());

            return _Guid;
         }
      }

      public override string Description
      {
         get
         {
            return "Edit Stored Procedure [electronicProductsBinaryData].[DeleteElectronicProductBinaryData] to return the number of rows affected";
         }
      }

      public override int SchemaVersion
      {
         get
         {
            return 10168;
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
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            // An unready connection ends the step with false before any SQL is sent.
            if (!connection.IsConnectionReadyForExecuteACommand()) return false;

            // All three parameters must match for a row to be removed. With NOCOUNT OFF the caller
            // sees how many rows were deleted: 0 when nothing matched.
            string query = @"ALTER PROCEDURE [electronicProductsBinaryData].[DeleteElectronicProductBinaryData]
    @ID int,
    @ElectronicProductBinaryType tinyint,
    @AACompanyCode tinyint
AS
BEGIN
   SET NOCOUNT OFF;
   DELETE FROM ElectronicProductsBinaryData WHERE (ID = @ID) AND (ElectronicProductBinaryType = @ElectronicProductBinaryType) AND (AACompanyCode = @AACompanyCode);
END;";

            System.Threading.Tasks.Task<bool> result = DatabaseUtils.ExecuteNonQuery(connection, query);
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
