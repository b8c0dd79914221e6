/*
 * Defines schema step 15086, which creates [resellers].[GetIfExistsResellerByGUID] to look up
 * dbo.Resellers by the column added in step 15085. The step's ID and release date are computed
 * lazily and cached. ApplyUpdate checks the connection, executes the CREATE PROCEDURE batch and
 * blocks for the result. Any thrown error is folded into a false return.
 */
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using System;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._15001_15099
{
    public class Update15086 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
   {
      /// <summary>
      /// Zero values are the markers that tell the getters to compute.
      /// </summary>
      Guid _Guid;
      DateTime _ReleaseDateTime;

      public override Guid ID
      {
         get
         {
            // The ID is computed once from the DNS namespace and this type's full name, then
            // reused on every later read.
            if (_Guid == default(Guid))
            {
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
            }
            return _Guid;
         }
      }

      public override string Description
      {
         get { return "CREATE STORE PROCEDURE [resellers].[GetIfExistsResellerByGUID]"; }
      }

      public override int SchemaVersion
      {
         get { return 15086; }
      }

      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
            {
               _ReleaseDateTime = new DateTime(2016, 10, 11);
            }
            return _ReleaseDateTime;
         }
      }

      public IDatabaseUpdatePlugin Clone()
      {
         // The clone shares nothing by reference here, since both fields are value types that the
         // memberwise copy duplicates.
         return (IDatabaseUpdatePlugin)this.MemberwiseClone();
      }

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            // A connection that cannot run a command makes the step fail at once.
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

            // For an existing GUID the procedure sets @Result to 1 and returns the matching
            // Resellers rows. For an unknown GUID it sets 0 and returns no rows.
            string sqlCommand =
            @"CREATE PROCEDURE [resellers].[GetIfExistsResellerByGUID]
    @GUID uniqueidentifier,
   @Result bit output
AS
BEGIN
   SET NOCOUNT ON;

   If EXISTS (SELECT ID FROM dbo.Resellers WHERE GUID = @GUID)
   begin
      Set @Result = 1
      SELECT * FROM dbo.Resellers WHERE GUID = @GUID
   end
   ELSE
      Set @Result = 0
END;";

            Task<bool> t = DatabaseUtils.ExecuteNonQuery(connection, sqlCommand);
            // The caller blocks here until the command finishes. Faults come back as an
            // AggregateException.
            t.Wait();
            return t.Result;
         }
         catch
         {
            // Every exception is reported as false rather than propagated.
            return false;
         }
      }
   }
}
