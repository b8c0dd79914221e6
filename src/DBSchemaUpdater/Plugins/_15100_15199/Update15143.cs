namespace DBSchemaUpdater.Plugins._15100_15199
{
   public class Update15143 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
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

       public override string Description => "ALTER PROCEDURE [keyAccesses].[SelectDynamicKeyAccessesToUploadToDCSByIDSystemByRange]";

       public override int SchemaVersion => 15143;

       public override System.DateTime ReleaseDateTime
       {
           get
           {
               if (this._ReleaseDateTime == new System.DateTime())
                   this._ReleaseDateTime = new System.DateTime(2016, 11, 10);
               return this._ReleaseDateTime;
           }
       }

       /// <summary>
       /// The clone shares no reference fields with the source, because both fields are value types
       /// copied as they stand.
       /// </summary>
       public Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone() => (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)this.MemberwiseClone();

       public override bool ApplyUpdate(object connection)
       {
           try
           {
               if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                   return false;

               // The inner query pages the IDs of ElectronicKeys that are not deleted, have
               // ElectronicKeyType 2 and ProgrammingInfo_Mode 2, and have a nonzero CLIQIdentity
               // group and ID, ordered by ID. The outer query keeps the access rows for those
               // keys, sorted by IDKey. The page skips @RangeFrom - 1 keys and fetches @RangeTo -
               // @RangeFrom, so 1 and 11 give keys 1 through 10.
               string commandText = System.String.Concat(
                   "ALTER PROCEDURE [keyAccesses].[SelectDynamicKeyAccessesToUploadToDCSByIDSystemByRange]\r\n" +
                   "   @IDInstallation int = -1,\r\n" +
                   "    @IDSystem int = -1,\r\n" +
                   "    @KeyGroupType tinyint = -1,\r\n" +
                   "    @RangeFrom int = 0,\r\n" +
                   "   @RangeTo int = 0\r\n" +
                   "   AS\r\n" +
                   "BEGIN\r\n" +  
                   "   SET NOCOUNT ON;   \r\n" +
                   "    Select * from [dbo].[KeyAccesses] where (KeyType = @KeyGroupType) and (IDInstallation = @IDInstallation) and (IDSystem = @IDSystem)\r\n" +
                   "   and (IDKey IN (SELECT ID FROM dbo.ElectronicKeys WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) And (Deleted = 0) AND \r\n" +
                   "             (ElectronicKeyType = 2) AND (ProgrammingInfo_Mode = 2) AND (CLIQIdentity_Group <>0) AND (CLIQIdentity_ID <> 0) \r\n" +
                   "        ORDER BY ID OFFSET @RangeFrom - 1 ROWS FETCH NEXT (@RangeTo - @RangeFrom) ROWS ONLY))\r\n" +
                   "             ORDER BY IDKey\r\n" +
                   "END;"
                   );

               var task = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, commandText);
               task.Wait();
               // The returned bool is the ExecuteNonQuery outcome once the wait completes.
               return task.Result;
           }
           catch
           {
               return false;
           }
       }
   }
}
