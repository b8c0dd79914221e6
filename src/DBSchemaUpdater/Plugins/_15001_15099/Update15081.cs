/*
 * Defines schema step 15081, which creates [firmwares].[GetIfExistsFirmwareByGUID] for looking up
 * dbo.Firmwares by GUID. The ID and release date are lazy, cached properties, and Clone gives a
 * shallow copy that keeps those cached values. ApplyUpdate is the one method that touches the
 * database: it validates the connection, runs the CREATE batch synchronously and returns true only
 * when ExecuteNonQuery reports success.
 */
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using System;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._15001_15099
{
    public class Update15081 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
   {
      /// <summary>
      /// A zero Guid and DateTime.MinValue are the "unset" markers the getters test.
      /// </summary>
      Guid _Guid;
      DateTime _ReleaseDateTime;

      public override Guid ID
      {
         get
         {
            // The ID is computed on the first read from the DNS namespace plus the type's full
            // name, then cached.
            if (_Guid == default(Guid))
            {
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
            }
            return _Guid;
         }
      }

      public override string Description
      {
         get { return "CREATE PROCEDURE [firmwares].[GetIfExistsFirmwareByGUID]"; }
      }

      public override int SchemaVersion
      {
         get { return 15081; }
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
         // Both fields are value types, so the memberwise copy duplicates whatever has already
         // been cached.
         return (IDatabaseUpdatePlugin)this.MemberwiseClone();
      }

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            // The step stops with false when the connection is not ready to run a command.
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

            // On a match, @Result becomes 1 and the matching Firmwares rows come back as a result
            // set. With no match, only @Result = 0 is set.
            string sqlCommand =
            @"CREATE PROCEDURE [firmwares].[GetIfExistsFirmwareByGUID]
    @GUID uniqueidentifier,
   @Result bit output
AS
BEGIN
   SET NOCOUNT ON;

   If EXISTS (SELECT ID FROM dbo.Firmwares WHERE GUID = @GUID)
   begin
      Set @Result = 1
      SELECT * FROM dbo.Firmwares WHERE GUID = @GUID
   end
   ELSE
      Set @Result = 0
END;";

            Task<bool> t = DatabaseUtils.ExecuteNonQuery(connection, sqlCommand);
            // The method waits synchronously for the task to finish. A fault rethrows as an
            // AggregateException and is handled below.
            t.Wait();
            return t.Result;
         }
         catch
         {
            // Every exception is turned into false, so callers only ever see the bool.
            return false;
         }
      }
   }
}
