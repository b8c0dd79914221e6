namespace DBSchemaUpdater.Plugins._15100_15199
{
   public class Update15138 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
   {
       private System.Guid _Guid = new System.Guid();
       private System.DateTime _ReleaseDateTime = new System.DateTime();
       public override System.Guid ID
       {
           get
           {
               if (this._Guid == new System.Guid())
                   this._Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, this.GetType().ToString());
               return this._Guid;
           }
       }
       public override string Description => "CREATE PROCEDURE [electronicProducts].[UpdateFirmwareDownloaderBootloaderIDs]";

       public override int SchemaVersion => 15138;

       public override System.DateTime ReleaseDateTime
       {
           get
           {
               if (this._ReleaseDateTime == new System.DateTime())
                   this._ReleaseDateTime = new System.DateTime(2016, 11, 4);
               return this._ReleaseDateTime;
           }
       }

       public Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone() => (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)this.MemberwiseClone();

       public override bool ApplyUpdate(object connection)
       {
           try
           {
               if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                   return false;

               // Unlike ALTER, CREATE is rejected by SQL Server when the procedure already exists,
               // so this step expects it to be absent. All five parameters lack defaults and must
               // be passed. SET NOCOUNT OFF lets the caller see how many rows the UPDATE changed,
               // which is 0 when no row matches.
               string commandText = System.String.Concat(
                   "\r\n" +
                   "CREATE PROCEDURE [electronicProducts].[UpdateFirmwareDownloaderBootloaderIDs] \r\n" +
                   "   @IDInstallation int,\r\n" +
                   "   @ID int,\r\n" +
                   "   @IDDownloader int,\r\n" +
                   "    @IDBootloader int,\r\n" +
                   "    @IDFirmware int\r\n" +
                   "AS\r\n" +
                   "BEGIN\r\n" +
                   "   SET NOCOUNT OFF;\r\n" +
                   "   UPDATE dbo.ElectronicProducts SET \r\n" +
                   "   IDDownloader = @IDDownloader,\r\n" +
                   "    IDBootloader = @IDBootloader,\r\n" +
                   "    IDFirmware = @IDFirmware\r\n" +
                   " WHERE (IDInstallation = @IDInstallation AND ID = @ID)\r\n" +
                   "END;"
                   );
               var task = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, commandText);
               // Wait turns the asynchronous call into a blocking one so that ApplyUpdate can
               // return a plain bool.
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
