/*
 * Updates the downloader restore procedure so it accepts an optional @Guid and stores it with the
 * restored row. ID, Description, SchemaVersion and ReleaseDateTime describe the step, while
 * Applied and AppliedDateTime on the interface are thin wrappers over the base class. ApplyUpdate
 * checks the connection, runs the ALTER PROCEDURE batch synchronously and converts every failure
 * into false.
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

   public class Update15107 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      private Guid _Guid;
      private DateTime _ReleaseDateTime;

      public override Guid ID
      {
         get
         {
            // The ID is derived once from the DNS namespace plus this class's full name; the
            // default Guid marks it as not yet computed.
            if (this._Guid == default(Guid))
            {
               this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
            }

            return this._Guid;
         }
      }

      public override string Description => "Change the stored procedure [Downloaders].[RestoreDownloaderFromBackup] to allow setting the Guid";

      public override int SchemaVersion => 15107;

      public override DateTime ReleaseDateTime
      {
         get
         {
            if (this._ReleaseDateTime == default(DateTime))
            {
               // A constant date cached in the field; once set it is no longer the default value,
               // so this branch runs only the first time.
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
         return (IDatabaseUpdatePlugin)this.MemberwiseClone();
      }

      public override bool ApplyUpdate(IDbConnection connection)
      {
         try
         {
            // A connection reported as not ready ends the step with false before any SQL is sent.
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
            }

            // Only @BinarySize, @RecordVersion and @Guid have defaults, so every other parameter
            // must be passed. The INSERT column list and the VALUES list are matched by position,
            // so a new column has to be added at the same place in both.
            var sqlTodo = "ALTER PROCEDURE [downloaders].[RestoreDownloaderFromBackup]\r\n    @IDInstallation int,\r\n   @ID int,\r\n   @Name nvarchar(50), \r\n   @Notes nvarchar(max),\r\n   @DownloaderType tinyint,    \r\n    @Deleted bit,\r\n    @Active bit,    \r\n    @Assigned bit,\r\n    @Filename nvarchar(30),\r\n    @CreationInfo_Mode tinyint,\r\n    @CreationInfo_Username nvarchar(50),\r\n    @CreationInfo_DateTime smalldatetime,\r\n    @Version_Major int,\r\n    @Version_Minor int,\r\n    @Version_Stamp int,\r\n    @AACompanyCode tinyint,\r\n    @BinarySize int = 0,\r\n    @RecordVersion int = 0,\r\n    @Guid uniqueidentifier = null\r\n\r\nAS     \r\nBEGIN\r\n    SET NOCOUNT OFF;\r\n\r\n    DECLARE @MyGUID uniqueidentifier\r\n   SET @MyGUID = newid()\r\n   IF (@GUID IS NULL)\r\n      SET @GUID =  @MyGUID\r\n\r\n    INSERT INTO Downloaders (IDInstallation, ID, DownloaderType, Name, Notes, Filename, Deleted, Active, Assigned, CreationInfo_Mode, CreationInfo_Username, \r\n        CreationInfo_DateTime, Version_Major, Version_Minor, Version_Stamp,AACompanyCode, BinarySize, RecordVersion, Guid)\r\n    VALUES (@IDInstallation, @ID, @DownloaderType, @Name, @Notes, @Filename, @Deleted, @Active, @Assigned, @CreationInfo_Mode, @CreationInfo_Username, \r\n        @CreationInfo_DateTime, @Version_Major, @Version_Minor, @Version_Stamp,@AACompanyCode, @BinarySize, @RecordVersion, @Guid)\r\nEND;;";

            var task = DatabaseUtils.ExecuteNonQuery(connection, sqlTodo);
            // Wait makes the update synchronous; a faulted task throws here and falls to the
            // catch.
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
