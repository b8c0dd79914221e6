namespace DBSchemaUpdater.Plugins._15100_15199
{
   public class Update15141 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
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
       public override string Description => "CREATE PROCEDURE [List].[DeleteListRecordVersionBySystem]";

       public override int SchemaVersion => 15141;

       public override System.DateTime ReleaseDateTime
       {
           get
           {
               // The release date is assigned once, when the default DateTime sentinel is first
               // seen.
               if (this._ReleaseDateTime == new System.DateTime())
                   this._ReleaseDateTime = new System.DateTime(2016, 11, 8);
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

               // Both parameters are required and are combined with AND. Because CREATE is used
               // rather than ALTER, running this step where the procedure already exists fails.
               string commandText = System.String.Concat(
                   "\r\n"+
                   "CREATE PROCEDURE [List].[DeleteListRecordVersionBySystem]\r\n" +
                   "   @IDInstallation int,\r\n" +
                   "    @IDSystem int\r\n" +
                   "\r\n" +
                   "AS\r\n" +
                   "BEGIN\r\n" +
                   "   SET NOCOUNT OFF;\r\n" +
                   "   DELETE FROM dbo.ListRecordVersion \r\n" +
                   " WHERE (IDInstallation = @IDInstallation) And (IDSystem = @IDSystem)\r\n" +
                   "END;"
                   );

               var task = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, commandText);
               // Wait rethrows a faulted task's error, which the catch converts to false.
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
