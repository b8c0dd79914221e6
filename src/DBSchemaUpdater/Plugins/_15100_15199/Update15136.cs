namespace DBSchemaUpdater.Plugins._15100_15199
{
   public class Update15136 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
   {
       private System.Guid _Guid = new System.Guid();
       private System.DateTime _ReleaseDateTime = new System.DateTime();
       public override System.Guid ID
       {
           get
           {
               // ID is computed once from the DNS namespace and this type's full name and is then
               // served from _Guid.
               if (this._Guid == new System.Guid())
                   this._Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, this.GetType().ToString());
               return this._Guid;
           }
       }
       public override string Description => "ALTER PROCEDURE [aaKeys].[GetIssuableKeysByInstallation] to change key type";

       public override int SchemaVersion => 15136;

       public override System.DateTime ReleaseDateTime
       {
           get
           {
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
               // An unready connection fails the step before any SQL is built or sent.
               if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                   return false;

               // @IDInstallation defaults to 0, so a call without it filters on installation 0.
               // Results come back ordered by KeyMode, then KeyType, then ID.
               string commandText = System.String.Concat(
                   "ALTER PROCEDURE [aaKeys].[GetIssuableKeysByInstallation]\r\n" +
                   "@IDInstallation int = 0\r\n" +
                   "AS\r\n" +
                   "BEGIN\r\n" +
                   "   SET NOCOUNT ON;\r\n" +
                   "    SELECT * FROM AAKeys WHERE \r\n" +
                   "        (IDInstallation = @IDInstallation) \r\n" +
                   "        AND (Active = 1) \r\n" +
                   "        AND (Deleted = 0) \r\n" +
                   "        AND (ProgrammingInfo_Mode = 2) \r\n" +
                   "        AND ((KeyType = 1) OR (KeyType = 10)) \r\n" +
                   "      AND (IDUser = 0)\r\n" +
                   "                ORDER BY KeyMode, KeyType, ID;\r\n" +
                   "END;");

               var task = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, commandText);
               task.Wait();
               return task.Result;
           }
           catch
           {
               // Exceptions are swallowed here, so the caller only sees false.
               return false;
           }
       }
       
   }
}
