namespace DBSchemaUpdater.Plugins._15100_15199
{
   public class Update15135 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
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
       public override string Description => "ALTER PROCEDURE [backupsInfo].[GetBackupsInformationRangeByCYMENEX] to Order DESC";

       public override int SchemaVersion => 15135;

       public override System.DateTime ReleaseDateTime
       {
           get
           {
               // The release date is fixed; the default DateTime only marks that it has not been
               // stored yet.
               if (this._ReleaseDateTime == new System.DateTime())
                   this._ReleaseDateTime = new System.DateTime(2016, 10, 26);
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

               // The range is 1-based and inclusive. With @RangeFrom 11 and @RangeTo 20, the query
               // skips 10 rows and fetches 20 - 11 + 1 = 10, which gives rows 11 through 20.
               // BackupInfoID orders rows that share a BackupDateTime. @Total counts every
               // matching row regardless of the range.
               string commandText = System.String.Concat(
                   "\r\nALTER PROCEDURE [backupsInfo].[GetBackupsInformationRangeByCYMENEX] \r\n" +
                   "   @AACompanyCode TinyInt = 0,\r\n" +
                   "    @CYMENEX char(15),\r\n" +
                   "   @RangeFrom int = 0,\r\n" +
                   "   @RangeTo int = 0,\r\n" +
                   "   @Total int OUTPUT\r\n" +
                   "   AS\r\n" +
                   "BEGIN\r\n" +
                     "   SET NOCOUNT ON;   \r\n" +
                   "   SELECT * FROM dbo.BackupsInfo WHERE (AACompanyCode = @AACompanyCode) AND (CYMENEX = @CYMENEX) ORDER BY BackupDateTime DESC, BackupInfoID \r\n" +
                   "        OFFSET @RangeFrom - 1 ROWS FETCH NEXT (@RangeTo - @RangeFrom + 1) ROWS ONLY   \r\n" +
                   "   SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM dbo.BackupsInfo WHERE (AACompanyCode = @AACompanyCode) AND (CYMENEX = @CYMENEX));      \r\n" +
                   "END;"
               );
               var task = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, commandText);
               task.Wait();
               // The bool comes from the task's result, so it reflects whatever ExecuteNonQuery
               // reported for the ALTER.
               return task.Result;
           }
           catch
           {
               return false;
           }
       }

   }
}
