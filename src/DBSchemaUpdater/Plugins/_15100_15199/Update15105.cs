/*
 * Alters the stored procedure that restores a customer row from backup, adding an optional @Guid
 * parameter that is written with the row. Metadata properties identify the update, and the
 * interface members for applied state pass straight through to the base class. ApplyUpdate sends
 * the procedure text once over the supplied connection and reports failure as false rather than
 * throwing.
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

   public class Update15105 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      private Guid _Guid;
      private DateTime _ReleaseDateTime;

      public override Guid ID
      {
         get
         {
            // Lazily derived from the DNS namespace and the type's full name, then kept in the
            // field; Guid.Empty serves as the unset marker.
            if (this._Guid == default(Guid))
            {
               this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
            }

            return this._Guid;
         }
      }

      public override string Description => "Change the stored procedure [customers].[RestoreCustomerFromBackup] to allow setting the Guid";

      public override int SchemaVersion => 15105;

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
         // Writes go to the base property, so the base class and the interface view hold one
         // shared value.
         set => base.Applied = value;
      }

      DateTime IDatabaseUpdatePlugin.AppliedDateTime
      {
         get => base.AppliedDateTime;
         set => base.AppliedDateTime = value;
      }

      public IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)this.MemberwiseClone();
      }

      public override bool ApplyUpdate(IDbConnection connection)
      {
         try
         {
            // Returning before the SQL is built means an unusable connection sends nothing and
            // yields false.
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
            }

            // Parameters without defaults, such as @ID, @CustomerID, @Email and @RecordVersion,
            // stay mandatory for callers. Only the address fields, @PrefixPhone and @Guid may be
            // omitted, and a missing Guid becomes a newid() value.
            var sqlTodo = "ALTER PROCEDURE [customers].[RestoreCustomerFromBackup]\r\n    @ID int,\r\n   @CustomerID nvarchar(36), \r\n    @DisplayName nvarchar(255),     \r\n   @Email nvarchar(100), \r\n   @MobilePhone varchar(16),   \r\n    @PrivateEndUser tinyint,\r\n    @Address1 nchar(50) = null,\r\n   @Address2 nchar(50) = null,\r\n   @City nchar(50) = null,\r\n   @ZipCode char(50) = null,\r\n   @State nchar(50) = null,\r\n   @Country nchar(50) = null,    \r\n    @PrefixPhone varchar(10) = null,\r\n    @DCS_ID int,   \r\n    @IDInstallation int,\r\n    @RecordVersion int,\r\n    @Guid uniqueidentifier = null\r\n\r\nAS     \r\nBEGIN\r\n    SET NOCOUNT OFF;\r\n\r\n   DECLARE @MyGUID uniqueidentifier\r\n   SET @MyGUID = newid()\r\n   IF (@GUID IS NULL)\r\n      SET @GUID =  @MyGUID\r\n\r\n    INSERT INTO Customers \r\n      (ID, CustomerID, DisplayName, Email, MobilePhone, PrivateEndUser, Address1, Address2, City, ZipCode, State, Country, PrefixPhone, DCS_ID, IDInstallation, RecordVersion, Guid )\r\n   VALUES \r\n      (@ID, @CustomerID, @DisplayName, @Email, @MobilePhone, @PrivateEndUser, @Address1, @Address2, @City, @ZipCode, @State, @Country, @PrefixPhone, @DCS_ID, @IDInstallation, @RecordVersion,@Guid)\r\nEND;";

            var task = DatabaseUtils.ExecuteNonQuery(connection, sqlTodo);
            task.Wait();
            // Result is read only after Wait, so the task has completed and this returns the bool
            // from ExecuteNonQuery.
            return task.Result;
         }
         catch
         {
            return false;
         }
      }
   }
}
