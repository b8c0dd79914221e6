/*
 * Installs the stored procedure that allocates the next CKey ID for an installation and system by
 * advancing NextIDCKey in SystemCounters, in the same way as the LocalPD counter from Update00157.
 * ApplyUpdate runs the creation once, blocks on the result and returns false on any failure.
 */
using DBSchemaUpdaterCommon;

using Interfaces.Entities.AdminTool;

using System;

namespace DBSchemaUpdater.Plugins
{
   public class Update00158 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      private Guid _Guid;
      public override Guid ID
      {
         get
         {
            if (_Guid == default(Guid)) _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, this.GetType().ToString());
            return _Guid;
         }
      }

      private DateTime _ReleaseDateTime;

      public override string Description => "Create the Sorted PRocedure [systemCounters].[GetNextIDCKey]";

      public override int SchemaVersion => 158;

      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime)) _ReleaseDateTime = new DateTime(2014, 7, 31);
            return _ReleaseDateTime;
         }
      }

      public IDatabaseUpdatePlugin Clone() => (IDatabaseUpdatePlugin)MemberwiseClone();

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (!connection.IsConnectionReadyForExecuteACommand()) return false;

            // Incrementing and then reading inside one transaction returns the value from before
            // the increment: with NextIDCKey at 5, the row becomes 6 and the caller gets 5. The
            // row lock taken by the UPDATE lasts until COMMIT, so two callers cannot read the same
            // value. If the int counter is at its maximum, the UPDATE fails and XACT_ABORT rolls
            // the transaction back.
            string SQL = $@"CREATE PROCEDURE [systemCounters].[GetNextIDCKey]
   @IDInstallation int,
   @IDSystem int
AS
BEGIN
   SET NOCOUNT ON;
   SET XACT_ABORT ON;
   BEGIN TRANSACTION;
   UPDATE SystemCounters SET NextIDCKey = NextIDCKey + 1 WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem)
   SELECT NextIDCKey - 1 FROM SystemCounters WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem)
   COMMIT TRANSACTION;
END;";

            var result = connection.ExecuteNonQuery(SQL);
            result.Wait();
            return result.Result;
         }
         catch
         {
            return false;
         }
      }

      bool IDatabaseUpdatePlugin.Applied { get => Applied; set => Applied = value; }
      DateTime IDatabaseUpdatePlugin.AppliedDateTime { get => AppliedDateTime; set => AppliedDateTime = value; }
   }
}
