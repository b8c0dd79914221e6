using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using System;
using System.Data.SqlClient;
using System.IO;
using DBSchemaUpdaterCommon;
using System.Threading.Tasks;


namespace DBSchemaUpdater.Plugins._15100_15199
{
   /// <summary>
   /// Step that adds a procedure which inserts one BackupsInfo row. BackupFilename defaults to an
   /// empty string and FileHash defaults to null, while the other parameters must be supplied.
   /// </summary>
   public class Update15152 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      /// <summary>
      /// Plugin's ID, it´s unique and based on this namespace: http://www.itu.int/ITU-T/asn1/uuid.html
      /// </summary>
      private Guid _Guid;
      /// <summary>
      /// The ID is built from the type name, so renaming the class changes it. It is cached once
      /// built.
      /// </summary>
      public override Guid ID { get { if (_Guid == default(Guid)) { _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString()); }; return _Guid; } }
      /// <summary>
      /// Description of the plugin. A description about that this plugin is doing!
      /// </summary>
      public override string Description { get { return "CREATE PROCEDURE [backupsInfo].[RebuildBackupInfoEntry]"; } }
      /// <summary>
      /// Every release has a release number. This property indicates the release number of the SCHEMA after applying this plugin! e.g. 14800
      /// </summary>
      public override int SchemaVersion { get { return 15152; } }

      private DateTime _ReleaseDateTime;
      /// <summary>
      /// This property represents the date of this release!
      /// </summary>
      public override DateTime ReleaseDateTime { get { if (_ReleaseDateTime == default(DateTime)) { _ReleaseDateTime = new DateTime(2016, 11, 11); }; return _ReleaseDateTime; } }
      /// <summary>
      /// Clone an instance for indepdendet use around!
      /// </summary>
      /// <returns></returns>
      public IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)this.MemberwiseClone();
      }
      public override bool ApplyUpdate(Object connection)
      {
         // Any failure in creating the procedure is reported as false.
         try
         {
            // The step returns false before sending SQL if the connection is not ready.
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
               return false;
            //---->
            String StrCommand = @"CREATE PROCEDURE [backupsInfo].[RebuildBackupInfoEntry]
   @BackupFilename varchar(150) = '',
    @FileHash varbinary(32) = null,
    @BackupDateTime datetime2,
    @CYMENEX char(15),
   @UserName nchar(50),
   @AACompanyCode tinyint
   AS
BEGIN

SET NOCOUNT OFF;
 DECLARE @MyTableBackupInfoID Table (BackupInfoID int);
    INSERT INTO BackupsInfo (BackupDateTime, CYMENEX, BackupFilename, UserName, AACompanyCode, FileHash)
        OUTPUT INSERTED.BackupInfoID INTO @MyTableBackupInfoID(BackupInfoID)        
    VALUES  (@BackupDateTime, @CYMENEX, @BackupFilename, @UserName, @AACompanyCode, @FileHash)            
END;";

            // The procedure places the new BackupInfoID into a table variable but does not select
            // from it, so callers receive no ID. CYMENEX is char(15) and UserName is nchar(50), so
            // shorter values are padded with spaces.
            Task<bool> ExecuteTask = DatabaseUtils.ExecuteNonQuery(connection, StrCommand);
            ExecuteTask.Wait();
            return ExecuteTask.Result;
         }
         catch { return false; };
      }

   }
}
