/*
 * Defines schema step 15079, which creates the stored procedure
 * [installations].[GetIfExistsInstallationByGUID] on the database behind the given connection. The
 * ID and release date are computed on first read and cached in fields. ApplyUpdate checks the
 * connection, runs one CREATE PROCEDURE batch and waits for it to finish, turning the outcome into
 * a bool.
 */
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using System;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._15001_15099
{
    public class Update15079 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
   {
      /// <summary>
      /// Both fields start at their default values, which the getters below read as "not yet
      /// computed".
      /// </summary>
      Guid _Guid;
      DateTime _ReleaseDateTime;

      public override Guid ID
      {
         get
         {
            // An empty Guid acts as the sentinel, so the ID is derived from the DNS namespace and
            // the full type name on first read and reused afterwards.
            if (_Guid == default(Guid))
            {
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
            }
            return _Guid;
         }
      }

      public override string Description
      {
         get { return "CREATE PROCEDURE [installations].[GetIfExistsInstallationByGUID]"; }
      }

      public override int SchemaVersion
      {
         get { return 15079; }
      }

      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
            {
               _ReleaseDateTime = new DateTime(2016, 10, 10);
            }
            return _ReleaseDateTime;
         }
      }

      public IDatabaseUpdatePlugin Clone()
      {
         // MemberwiseClone copies both value-type fields, so a clone carries over any ID or
         // release date already cached.
         return (IDatabaseUpdatePlugin)this.MemberwiseClone();
      }

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            // Without a usable connection the step fails before any SQL is sent.
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

            // When the GUID exists, the procedure sets @Result to 1 and also returns the matching
            // Installations rows. Otherwise it sets 0 and returns no result set.
            string sqlCommand =
            @"CREATE PROCEDURE [installations].[GetIfExistsInstallationByGUID]
   @GUID uniqueidentifier,
   @Result bit output
AS
BEGIN
   SET NOCOUNT ON;

   If EXISTS (SELECT ID FROM Installations WHERE GUID = @GUID)
   begin
      Set @Result = 1
      SELECT * FROM Installations WHERE GUID = @GUID
   end
   ELSE
      Set @Result = 0
END ;";

            Task<bool> t = DatabaseUtils.ExecuteNonQuery(connection, sqlCommand);
            // Wait blocks until the command finishes. A faulted task throws here, wrapped in an
            // AggregateException.
            t.Wait();
            return t.Result;
         }
         catch
         {
            // Any exception from the readiness check, the command or Wait becomes a false result
            // instead of escaping.
            return false;
         }
      }
   }
}
