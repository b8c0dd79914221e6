/*
 * Redefines the stored procedure that restores an installation row from backup, so that a caller
 * can supply the row's Guid. The class reports its identity metadata and runs one ALTER PROCEDURE
 * batch in ApplyUpdate. The applied flag and timestamp are kept in the base class and reached
 * through the interface members. Every outcome of ApplyUpdate comes back as a bool, including a
 * connection that is not ready and any exception.
 */
namespace DBSchemaUpdater.Plugins._15100_15199
{
   using System;

   using DBSchemaUpdaterCommon;

   using Interfaces.Entities;

   using Utils.Misc;

   using IDbConnection = System.Object;
   using IDbTransaction = System.Object;
   using IDatabaseUpdatePlugin = Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin;

   public class Update15104 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      private Guid _Guid;
      private DateTime _ReleaseDateTime;

      public override Guid ID
      {
         get
         {
            // Guid.Empty means the ID has not been computed yet. The ID is built from the DNS
            // namespace and this type's full name, then cached after the first read.
            if (this._Guid == default(Guid))
            {
               this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
            }

            return this._Guid;
         }
      }

      public override string Description => "Change the stored procedure [installations].[RestoreInstallationFromBackup] to allow setting the Guid";

      public override int SchemaVersion => 15104;

      public override DateTime ReleaseDateTime
      {
         get
         {
            if (this._ReleaseDateTime == default(DateTime))
            {
               // A fixed calendar date; it is never the default value, so this assignment runs
               // once per instance.
               this._ReleaseDateTime = new DateTime(2016, 10, 13);
            }

            return this._ReleaseDateTime;
         }
      }

      bool IDatabaseUpdatePlugin.Applied
      {
         get => base.Applied;
         set => base.Applied = value;
      }

      DateTime IDatabaseUpdatePlugin.AppliedDateTime
      {
         get => base.AppliedDateTime;
         set => base.AppliedDateTime = value;
      }

      public IDatabaseUpdatePlugin Clone()
      {
         // A shallow copy, so the clone keeps the cached ID, the release date and the base class's
         // applied state.
         return (IDatabaseUpdatePlugin)this.MemberwiseClone();
      }

      public override bool ApplyUpdate(IDbConnection connection)
      {
         try
         {
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
            }

            // A null @Guid is replaced by a fresh newid() value before the insert, so callers that
            // omit it still get a new Guid.
            var sqlTodo = "ALTER PROCEDURE [installations].[RestoreInstallationFromBackup]\r\n    @InstallationID int = 0,\r\n   @Name nchar(100) = null,\r\n   @Notes nvarchar(MAX) = null,\r\n   @InstallationType tinyint = 0,\r\n    @AACompanyCode tinyint = 0,\r\n    @IDReseller int = 0,\r\n    @Active bit = 0,\r\n    @InstallationRights varbinary(2000),\r\n    @Functionality varbinary(2000) = null,\r\n    @IsMaster bit = 0,\r\n    @RecordVersion int = 0,\r\n    @RKeyHWGroup int = 0,\r\n    @Guid uniqueidentifier = null\r\nAS\r\nBEGIN\r\n   SET NOCOUNT OFF;\r\n   \r\n   DECLARE @MyGUID uniqueidentifier\r\n   SET @MyGUID = newid()\r\n   IF (@GUID IS NULL)\r\n      SET @GUID =  @MyGUID\r\n\r\n    INSERT INTO dbo.Installations (Guid, ID, Name, Notes, InstallationType, AACompanyCode, IsMaster, IDReseller, Active, Functionality, RKeyHWGroup, RecordVersion) \r\n   VALUES (@GUID, @InstallationID, @Name, @Notes, @InstallationType, @AACompanyCode, @IsMaster, @IDReseller, @Active, @InstallationRights, @RKeyHWGroup, @RecordVersion)                              \r\n\r\nEND;";

            var task = DatabaseUtils.ExecuteNonQuery(connection, sqlTodo);
            // Blocks until the batch finishes; a fault in the task is rethrown here and ends in
            // the catch.
            task.Wait();
            return task.Result;
         }
         catch
         {
            return false;
         }
      }
   }
}
