/*
 * Schema step 10175 redefines the procedure that deletes a Firmwares row by installation and
 * firmware ID. ApplyUpdate confirms the connection is ready, executes the ALTER PROCEDURE batch,
 * waits, and returns the command's bool, with any exception becoming false. The ID, description,
 * version and release date properties describe the step.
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
   public class Update10175 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
            return "Edit Stored Procedure [firmwares].[DeleteFirmware] to return the number of rows affected";
         }
      }

      public override int SchemaVersion
      {
         get
         {
            return 10175;
         }
      }

      DateTime _ReleaseDateTime;
      public override System.DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(System.DateTime)) _ReleaseDateTime = new System.DateTime(2015, 10, 15);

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

            // Both IDs must match, since firmware IDs are scoped to an installation here. With
            // NOCOUNT OFF the caller learns how many rows were removed, which is 0 when the pair
            // does not exist.
            string query = @"ALTER PROCEDURE [firmwares].[DeleteFirmware]
   @IDInstallation int,
   @ID int
AS
BEGIN
   SET NOCOUNT OFF;
   DELETE FROM Firmwares WHERE (IDInstallation = @IDInstallation AND ID = @ID)
END;";

            System.Threading.Tasks.Task<bool> result = DatabaseUtils.ExecuteNonQuery(connection, query);
            result.Wait();

            return result.Result;
         }
         catch
         {
            // Exceptions are swallowed and the step simply reports false.
            return false;
         }
      }
   }
}
