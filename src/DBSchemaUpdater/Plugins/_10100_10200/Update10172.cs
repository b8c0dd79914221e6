/*
 * Schema step 10172 redefines the procedure that creates the initial InstallationCounters row for
 * an installation. ApplyUpdate verifies the connection, sends the ALTER PROCEDURE text, waits for
 * the task and returns its bool, mapping any exception to false. The ID and release date are
 * computed on first read and cached in their fields.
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
   public class Update10172 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
            return "Edit Stored Procedure [installationCounters].[SetInitialInstallationCountersByID] to return the number of rows affected";
         }
      }

      public override int SchemaVersion
      {
         get
         {
            return 10172;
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
         // Shallow MemberwiseClone; the copy shares nothing mutable because both cached fields are
         // value types.
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (!connection.IsConnectionReadyForExecuteACommand()) return false;

            // The procedure only inserts; it never updates an existing row for the same
            // installation. Every Next counter for the new installation starts at 1, and
            // @IDInstallation falls back to 0 when the caller omits it. NOCOUNT OFF lets the
            // caller see 1 row affected on success.
            string query = @"ALTER PROCEDURE [installationCounters].[SetInitialInstallationCountersByID]
   @IDInstallation int = 0
AS
BEGIN
   SET NOCOUNT OFF;
   INSERT INTO dbo.InstallationCounters (IDInstallation, NextIDSystem, NextIDKeyHolder, NextIDHandOutInHeader, NextIDHandOutInItem, NextIDUser) VALUES (@IDInstallation, 1, 1, 1, 1, 1)
END;";

            System.Threading.Tasks.Task<bool> result = DatabaseUtils.ExecuteNonQuery(connection, query);
            result.Wait();

            // Result is read only after Wait, so it never blocks a second time.
            return result.Result;
         }
         catch
         {
            return false;
         }
      }
   }
}
