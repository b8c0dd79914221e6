/*
 * Installs the stored procedure that hands out the next LocalPD ID for one installation and system
 * from its SystemCounters row. The C# part matches the other steps: a cached ID and release date,
 * a readiness check, one blocking CREATE PROCEDURE and a bool result.
 */
using DBSchemaUpdaterCommon;

using Interfaces.Entities.AdminTool;

using System;

namespace DBSchemaUpdater.Plugins
{
   public class Update00157 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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

      public override string Description => "Create the Sorted PRocedure [systemCounters].[GetNextIDLocalPD]";

      public override int SchemaVersion => 157;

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

            // The UPDATE takes an exclusive row lock that is held until COMMIT, so concurrent
            // callers wait and each gets a different value. XACT_ABORT ON rolls back the whole
            // transaction on any runtime error. For example, if NextIDLocalPD is 1, the UPDATE
            // sets it to 2 and the SELECT returns 2 - 1 = 1. If there is no counter row, nothing
            // is updated and an empty result set comes back.
            string SQL = $@"CREATE PROCEDURE [systemCounters].[GetNextIDLocalPD]
   @IDInstallation int,
   @IDSystem int
AS
BEGIN
   SET NOCOUNT ON;
   SET XACT_ABORT ON;
   BEGIN TRANSACTION;
   UPDATE SystemCounters SET NextIDLocalPD = NextIDLocalPD + 1 WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem)
   SELECT NextIDLocalPD - 1 FROM SystemCounters WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem)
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
