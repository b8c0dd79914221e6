/*
 * Installs the stored procedure that deletes every LocalPDs row belonging to one installation and
 * system in a single DELETE. Its parameters have no defaults, so callers must pass both values.
 * ApplyUpdate runs the creation as one blocking call and returns false on a connection that is not
 * ready or on any exception.
 */
using DBSchemaUpdaterCommon;

using Interfaces.Entities.AdminTool;

using System;

namespace DBSchemaUpdater.Plugins
{
   public class Update00155 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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

      public override string Description => "Creation of the Stored Procedure [localPDs].[DeleteLocalPDsBySystem] ";

      public override int SchemaVersion => 155;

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

            // The DELETE runs as one statement, so it removes all matching rows or, on error, none
            // of them. A system with no rows deletes nothing and raises no error.
            string SQL = $@"CREATE PROCEDURE [localPDs].[DeleteLocalPDsBySystem]
   @IDInstallation int,
   @IDSystem int
AS
BEGIN
   SET NOCOUNT ON;
   DELETE FROM dbo.LocalPDs WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem)
END;";

            var result = connection.ExecuteNonQuery(SQL);
            result.Wait();
            return result.Result;
         }
         catch
         {
            // The bare catch discards the exception, so a caller sees only false and not the
            // reason the creation failed.
            return false;
         }
      }

      bool IDatabaseUpdatePlugin.Applied { get => Applied; set => Applied = value; }
      DateTime IDatabaseUpdatePlugin.AppliedDateTime { get => AppliedDateTime; set => AppliedDateTime = value; }
   }
}
