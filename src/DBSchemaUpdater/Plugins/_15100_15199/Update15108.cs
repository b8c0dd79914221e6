/*
 * Alters the firmware restore procedure so that callers can pass the Guid of a backed-up row; a
 * generated Guid is used when they do not. The class supplies identity metadata and one
 * ApplyUpdate step. The applied flag and timestamp are stored by the base class and exposed
 * through explicit interface members. ApplyUpdate runs the batch synchronously and reports success
 * or failure as a bool.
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

   public class Update15108 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      private Guid _Guid;
      private DateTime _ReleaseDateTime;

      public override Guid ID
      {
         get
         {
            // Guid.Empty marks the ID as not yet built. It is then made from the DNS namespace and
            // the type's full name, and cached.
            if (this._Guid == default(Guid))
            {
               this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
            }

            return this._Guid;
         }
      }

      public override string Description => "Change the stored procedure [firmwares].[RestoreFirmwareFromBackup] to allow setting the Guid";

      public override int SchemaVersion => 15108;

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
         // Setting through the interface updates the base property, so both views share one value.
         set => base.Applied = value;
      }

      DateTime IDatabaseUpdatePlugin.AppliedDateTime
      {
         get => base.AppliedDateTime;
         set => base.AppliedDateTime = value;
      }

      public IDatabaseUpdatePlugin Clone()
      {
         // Copies every field, including the cached ID and release date, into a new instance of
         // the same type.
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

            // All parameters except @RecordVersion and @Guid lack defaults, so the four Features_
            // parameters, @BinarySize and the three version numbers must each be supplied. The
            // columns and the VALUES line up by position across the wrapped lines, so keep both
            // lists in the same order when changing them. When @Guid is null, newid() fills it
            // before the insert.
            var sqlTodo = "ALTER PROCEDURE [firmwares].[RestoreFirmwareFromBackup]\r\n   @IDInstallation int,\r\n   @ID int,\r\n   @Name nvarchar(50), \r\n   @Notes nvarchar(max),\r\n    @ASICType tinyint,    \r\n   @FirmwareType tinyint,    \r\n    @Deleted bit,\r\n    @Active bit,    \r\n    @Assigned bit,\r\n    @Filename nvarchar(30),\r\n    @CreationInfo_Mode tinyint,\r\n    @CreationInfo_Username nvarchar(50),\r\n    @CreationInfo_DateTime smalldatetime,\r\n    @Version_Major int,\r\n    @Version_Minor int,\r\n    @Version_Stamp int,\r\n    @Features_SupportRemotePDAlternativeFCodes bit,\r\n    @Features_Unreleased bit,\r\n    @Features_SupportCLIQGO bit,\r\n    @Features_RemotePDOptions tinyint,\r\n    @AACompanyCode tinyint,\r\n    @BinarySize int,\r\n    @RecordVersion int = 0,\r\n    @Guid uniqueidentifier = null\r\nAS     \r\nBEGIN\r\n    SET NOCOUNT OFF;\r\n\r\n    DECLARE @MyGUID uniqueidentifier\r\n   SET @MyGUID = newid()\r\n   IF (@GUID IS NULL)\r\n      SET @GUID =  @MyGUID\r\n\r\n    INSERT INTO Firmwares (IDInstallation, ID, ASICType, FirmwareType, Name, Notes, Filename, Deleted, Active, Assigned, CreationInfo_Mode, CreationInfo_Username, \r\nCreationInfo_DateTime, Version_Major, Version_Minor, Version_Stamp, Features_SupportRemotePDAlternativeFCodes, Features_Unreleased, Features_SupportCLIQGO, \r\n            Features_RemotePDOptions,AACompanyCode, BinarySize, RecordVersion, Guid)\r\n    VALUES (@IDInstallation, @ID, @ASICType, @FirmwareType, @Name, @Notes, @Filename, @Deleted, @Active, @Assigned, @CreationInfo_Mode, @CreationInfo_Username, \r\n@CreationInfo_DateTime, @Version_Major, @Version_Minor, @Version_Stamp, @Features_SupportRemotePDAlternativeFCodes, @Features_Unreleased,  @Features_SupportCLIQGO, \r\n            @Features_RemotePDOptions,@AACompanyCode, @BinarySize, @RecordVersion, @Guid);\r\nEND;";

            var task = DatabaseUtils.ExecuteNonQuery(connection, sqlTodo);
            task.Wait();
            return task.Result;
         }
         catch
         {
            // This also covers a faulted ExecuteNonQuery task, so callers see false on any
            // failure.
            return false;
         }
      }
   }
}
