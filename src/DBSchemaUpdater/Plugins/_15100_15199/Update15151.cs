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
   /// Step that adds a procedure answering whether any BackupsInfo row has the given filename. It
   /// needs the backupsInfo schema and the dbo.BackupsInfo table to already exist.
   /// </summary>
   public class Update15151 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      /// <summary>
      /// Plugin's ID, it´s unique and based on this namespace: http://www.itu.int/ITU-T/asn1/uuid.html
      /// </summary>
      private Guid _Guid;
      /// <summary>
      /// The ID is a name-based GUID built from the type name and kept after the first read.
      /// </summary>
      public override Guid ID { get { if (_Guid == default(Guid)) { _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString()); }; return _Guid; } }
      /// <summary>
      /// Description of the plugin. A description about that this plugin is doing!
      /// </summary>
      public override string Description { get { return "CREATE PROCEDURE [backupsInfo].[ExistsBackupInformationByFilename]"; } }
      /// <summary>
      /// Every release has a release number. This property indicates the release number of the SCHEMA after applying this plugin! e.g. 14800
      /// </summary>
      public override int SchemaVersion { get { return 15151; } }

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
         // Every exception is turned into a false result.
         try
         {
            // Nothing is sent when the connection is not ready.
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
               return false;
            //---->
            String StrCommand = @"CREATE PROCEDURE [backupsInfo].[ExistsBackupInformationByFilename]
    @BackupFilename varchar(150)   
AS
BEGIN
   SET NOCOUNT OFF;   
   IF EXISTS(SELECT TOP 1 1 from dbo.BackupsInfo where 
          BackupFilename = @BackupFilename)   
      SELECT 1
   ELSE
      SELECT 0
END;";

            // The procedure returns one row holding 1 or 0, never an empty result. A filename
            // longer than 150 characters is cut to the parameter length before it is compared.
            Task<bool> ExecuteTask = DatabaseUtils.ExecuteNonQuery(connection, StrCommand);
            ExecuteTask.Wait();
            return ExecuteTask.Result;
         }
         catch { return false; };
      }

   }
}
