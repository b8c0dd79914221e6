/*
 * Installs the stored procedure that removes a single LocalPDs row by its installation, system and
 * ID key. Because Update00148 makes that triple unique, a call deletes at most one row, and a key
 * with no row deletes nothing without error. ApplyUpdate creates the procedure once and maps any
 * failure to false.
 */
using DBSchemaUpdaterCommon;

using Interfaces.Entities.AdminTool;

using System;

namespace DBSchemaUpdater.Plugins
{
   public class Update00153 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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

      public override string Description => "Creation of the Stored Procedure [localPDs].[DeleteLocalPDByID] ";

      public override int SchemaVersion => 153;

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
            // Returning false here skips the SQL entirely, so a connection that is not ready gives
            // the same result as a failed statement.
            if (!connection.IsConnectionReadyForExecuteACommand()) return false;

            string SQL = $@"CREATE PROCEDURE [localPDs].[DeleteLocalPDByID]
   @IDInstallation int,
   @IDSystem int,
   @ID int
AS
BEGIN
   SET NOCOUNT ON;
   DELETE FROM dbo.LocalPDs WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (ID = @ID)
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

      /// <summary>
      /// These explicit interface members forward to the base class Applied and AppliedDateTime.
      /// Setting them through IDatabaseUpdatePlugin therefore changes the same state that the base
      /// class exposes.
      /// </summary>
      bool IDatabaseUpdatePlugin.Applied { get => Applied; set => Applied = value; }
      DateTime IDatabaseUpdatePlugin.AppliedDateTime { get => AppliedDateTime; set => AppliedDateTime = value; }
   }
}
