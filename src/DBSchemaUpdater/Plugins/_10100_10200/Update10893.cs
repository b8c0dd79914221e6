/*
 * Redefines keyAccesses.DeleteKeyAccessesByID so it takes only installation, system, key type and
 * key id, and deletes every KeyAccesses row matching all four. ApplyUpdate checks the connection,
 * runs the ALTER and waits for it, returning false on a connection that is not ready or on any
 * exception.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10100_10200
{
   public class Update10893 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      private Guid _Guid;
      private DateTime _ReleaseDateTime;

      public override Guid ID { get { if (_Guid == default(Guid)) { _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString()); } return _Guid; } }
      public override string Description
      {
         get
         {
            return "Alter the store procedure  [keyAccesses].[DeleteKeyAccessesByID] to remove the XBlock parameter and set NOCOUNT to OFF";
         }
      }
      public override int SchemaVersion
      {
         get
         {
            return 10893;
         }
      }

      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
            {
               _ReleaseDateTime = new DateTime(2016, 5, 2);
            }
            return _ReleaseDateTime;
         }
      }

      /// <summary>
      /// MemberwiseClone gives a shallow copy, so the clone carries any ID and release date already
      /// cached.
      /// </summary>
      public IDatabaseUpdatePlugin Clone() { return (IDatabaseUpdatePlugin)this.MemberwiseClone(); }
      bool IDatabaseUpdatePlugin.Applied { get { return Applied; } set { Applied = value; } }
      DateTime IDatabaseUpdatePlugin.AppliedDateTime { get { return AppliedDateTime; } set { AppliedDateTime = value; } }

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
               return false;

            // Each parameter defaults to 0, so a call that omits one matches rows whose column is
            // 0 instead of dropping that filter. NOCOUNT OFF lets the caller read how many rows
            // were deleted.
            string cmd = @"ALTER PROCEDURE [keyAccesses].[DeleteKeyAccessesByID]
   @IDInstallation int = 0,
   @IDSystem int = 0,
    @KeyType TinyInt = 0,
    @IDKey int = 0
AS
BEGIN
   SET NOCOUNT OFF;
   DELETE FROM KeyAccesses WHERE (@IDInstallation = IDInstallation AND IDSystem = @IDSystem AND KeyType = @KeyType AND IDKey = @IDKey);
END;";

            var tskExecution = DatabaseUtils.ExecuteNonQuery(connection, cmd);
            tskExecution.Wait();

            return tskExecution.Result;
         }

         catch
         {
            return false;
         }
      }
   }
}
