/*
 * Redefines the keyAccesses RestoreKeyAccessesFromBackup stored procedure as schema step 15133 so
 * that it inserts a single KeyAccesses row built from its parameters. ID and ReleaseDateTime are
 * worked out on first read and cached in the two private fields. ApplyUpdate runs the ALTER on the
 * supplied connection and turns an unready connection or any exception into false.
 */
namespace DBSchemaUpdater.Plugins._15100_15199
{
   public class Update15133 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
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
       public override string Description => "ALTER PROCEDURE [keyAccesses].[RestoreKeyAccessesFromBackup]";

       public override int SchemaVersion => 15133;

       public override System.DateTime ReleaseDateTime
       {
           get
           {
               if (this._ReleaseDateTime == new System.DateTime())
                   this._ReleaseDateTime = new System.DateTime(2016, 10, 24);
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

               // @Accesses has no default, so every call must supply it; the other five parameters
               // fall back to 0. SET NOCOUNT OFF lets an ADO.NET ExecuteNonQuery on the procedure
               // report the inserted row count instead of -1.
               string commandText = System.String.Concat(
                   "ALTER PROCEDURE [keyAccesses].[RestoreKeyAccessesFromBackup]\r\n" +
                   "   @IDInstallation int = 0,\r\n" +
                   "   @IDSystem int = 0,\r\n" +
                   "    @KeyType TinyInt = 0,\r\n" +
                   "    @IDKey int = 0,\r\n" +
                   "    @ParentID int = 0,\r\n" +
                   "    @Accesses varBinary(max)\r\n" +
                   "AS     \r\n" +
                   "BEGIN\r\n" +
                   "    SET NOCOUNT OFF;\r\n" +
                   "    INSERT INTO KeyAccesses \r\n" +
                   "        (IDInstallation, IDSystem, KeyType, IDKey, Accesses, ParentID)\r\n" +
                   "    VALUES \r\n" +
                   "        (@IDInstallation, @IDSystem, @KeyType, @IDKey, @Accesses, @ParentID);\r\n" +
                   "END;"
                   );

               var task = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, commandText);
               // Wait blocks until the ALTER finishes and rethrows a faulted task as an exception,
               // which the catch below turns into false.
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
