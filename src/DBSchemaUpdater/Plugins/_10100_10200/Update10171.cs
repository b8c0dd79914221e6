/*
 * Schema step 10171 redefines the procedure that saves an Installations row by ID, creating the
 * row when it is missing and updating it when present. ApplyUpdate checks that the connection is
 * ready, runs the ALTER PROCEDURE batch through DatabaseUtils.ExecuteNonQuery and blocks on the
 * task. It returns the task's bool, or false if anything throws.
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
   public class Update10171 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      private System.Guid _Guid = new System.Guid();

      public override System.Guid ID
      {
         get
         {
            // Cached after the first read. The empty Guid is the "not yet computed" marker.
            if (_Guid == default(System.Guid)) _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());

            return _Guid;
         }
      }

      public override string Description
      {
         get
         {
            return "Edit Stored Procedure [adminTool].[SetInstallationByID] to return the number of rows affected";
         }
      }

      public override int SchemaVersion
      {
         get
         {
            return 10171;
         }
      }

      DateTime _ReleaseDateTime;
      public override System.DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(System.DateTime)) _ReleaseDateTime = new System.DateTime(2015, 10, 13);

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

            // Acts as an upsert keyed on ID. For example, calling it with only @ID = 5 when no
            // such row exists inserts row 5 with Name and Notes NULL and every numeric or bit
            // column 0, because those are the parameter defaults. When row 5 exists, the same call
            // overwrites all columns with those defaults. In either branch NOCOUNT OFF reports 1
            // row affected. The ID column is also set, but to the value it already matched.
            string query = @"ALTER PROCEDURE [adminTool].[SetInstallationByID]
   @ID int = 0,
   @Name char(30) = null,
   @Notes varchar(MAX) = null,
   @InstallationType tinyint = 0,
    @AACompanyCode tinyint = 0,
    @IsMaster bit = 0,
    @IDReseller int = 0,
    @Active bit = 0
AS
BEGIN
   SET NOCOUNT OFF;
   IF NOT EXISTS (SELECT [ID] FROM dbo.Installations WHERE [ID] = @ID)
      BEGIN         
         INSERT INTO dbo.Installations(ID, Name, Notes, InstallationType, AACompanyCode, IsMaster, IDReseller, Active) 
         VALUES (@ID, @Name, @Notes, @InstallationType, @AACompanyCode, @IsMaster, @IDReseller, @Active)                              
      END
   ELSE
      BEGIN
         UPDATE dbo.Installations SET
         ID = @ID,
         Name = @Name,
         Notes = @Notes,
         InstallationType = @InstallationType,
            AACompanyCode = @AACompanyCode,
            IsMaster = @IsMaster,
            IDReseller = @IDReseller,
            Active = @Active
         WHERE ID = @ID
      END
END;";

            System.Threading.Tasks.Task<bool> result = DatabaseUtils.ExecuteNonQuery(connection, query);
            result.Wait();

            return result.Result;
         }
         catch
         {
            // A failed connection check, a server error or a faulted task all end as false, so the
            // caller cannot tell them apart.
            return false;
         }
      }
   }
}
