/*
 * Replaces the body of the reseller restore procedure so that a backed-up Guid can be reinserted
 * instead of a generated one. Identity properties describe the step, and the explicit interface
 * members forward applied state to the base class. ApplyUpdate issues one ALTER PROCEDURE command
 * and reports the outcome as a bool.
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

   public class Update15106 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      private Guid _Guid;
      private DateTime _ReleaseDateTime;

      public override Guid ID
      {
         get
         {
            // Computed on first read from the type's full name under the DNS namespace, then
            // cached; Guid.Empty counts as unset.
            if (this._Guid == default(Guid))
            {
               this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
            }

            return this._Guid;
         }
      }

      public override string Description => "Change the stored procedure [Resellers].[RestoreResellerFromBackup] to allow setting the Guid";

      public override int SchemaVersion => 15106;

      public override DateTime ReleaseDateTime
      {
         get
         {
            if (this._ReleaseDateTime == default(DateTime))
            {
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
         // The clone starts with this instance's cached values and applied state, copied field by
         // field.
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

            // After the insert, the procedure selects the row with the same @ID, so its callers
            // receive the restored row as a result set. @ID and @ResellerID have defaults, while
            // @DisplayName, @ActivationCode, @Email, @MobilePhone, @PrefixPhone and @RecordVersion
            // must be given.
            var sqlTodo = "ALTER PROCEDURE [resellers].[RestoreResellerFromBackup]\r\n    @ID int = 0,\r\n   @ResellerID varchar(36) = null,\r\n    @DisplayName nvarchar(255),\r\n    @ActivationCode varchar(255),\r\n   @Email varchar(100), \r\n   @MobilePhone varchar(16),\r\n    @PrefixPhone varchar(10),\r\n    @RecordVersion int,\r\n    @Guid uniqueidentifier = null\r\nAS\r\nBEGIN\r\n   SET NOCOUNT OFF;\r\n  \r\n    DECLARE @MyGUID uniqueidentifier\r\n   SET @MyGUID = newid()\r\n   IF (@GUID IS NULL)\r\n      SET @GUID =  @MyGUID\r\n\r\n    INSERT INTO dbo.Resellers (ID, ResellerID, DisplayName, ActivationCode, Email, MobilePhone, PrefixPhone, RecordVersion, Guid) \r\n   VALUES (@ID, @ResellerID, @DisplayName, @ActivationCode, @Email, @MobilePhone, @PrefixPhone, @RecordVersion, @Guid)                              \r\n\r\n    SELECT * FROM Resellers WHERE (ID = @ID)\r\n\r\nEND;";

            var task = DatabaseUtils.ExecuteNonQuery(connection, sqlTodo);
            task.Wait();
            return task.Result;
         }
         catch
         {
            // Any exception, including one from the readiness check, ends here as false.
            return false;
         }
      }
   }
}
