/*
 * Installs the stored procedure that returns every LocalPDs row for one installation and system,
 * which is the query the two-column index from Update00149 can serve. ApplyUpdate sends the CREATE
 * PROCEDURE text once, waits for it and returns its bool outcome, with any exception turned into
 * false.
 */
using DBSchemaUpdaterCommon;

using Interfaces.Entities.AdminTool;

using System;

namespace DBSchemaUpdater.Plugins
{
   public class Update00154 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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

      public override string Description => "Creation of the Stored Procedure [localPDs].[SelectAllLocalPDsByIDSystem] ";

      public override int SchemaVersion => 154;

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

            // Both parameters default to 0, so a call that omits them returns rows whose
            // IDInstallation and IDSystem are 0, not all rows. SELECT * returns columns in table
            // order, so any columns added to LocalPDs later also appear in the result.
            string SQL = $@"CREATE PROCEDURE [localPDs].[SelectAllLocalPDsByIDSystem]
   @IDInstallation int = 0,
   @IDSystem int = 0   
AS
BEGIN
   SET NOCOUNT ON;
   SELECT * FROM dbo.LocalPDs WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem)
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
