namespace DBSchemaUpdater.Plugins._15100_15199
{
   public class Update15134 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
   {
       private System.Guid _Guid = new System.Guid();
       private System.DateTime _ReleaseDateTime = new System.DateTime();
       public override System.Guid ID
       {
           get
           {
               // The default Guid value means the ID has not been computed yet; after the first
               // read the cached value is returned.
               if (this._Guid == new System.Guid())
                   this._Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, this.GetType().ToString());
               return this._Guid;
           }
       }
       public override string Description => "ALTER PROCEDURE [users].[GetIfExistsUserByGUID]";

       public override int SchemaVersion => 15134;

       public override System.DateTime ReleaseDateTime
       {
           get
           {
               if (this._ReleaseDateTime == new System.DateTime())
                   this._ReleaseDateTime = new System.DateTime(2016, 10, 24);
               return this._ReleaseDateTime;
           }
       }

       /// <summary>
       /// MemberwiseClone copies both cached value-type fields, so a clone keeps any ID or date
       /// already computed on the source.
       /// </summary>
       public Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone() => (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)this.MemberwiseClone();

       public override bool ApplyUpdate(object connection)
       {
           try
           {
               if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                   return false;

               // With no match the procedure returns no result set at all, so callers must check
               // @Result before reading rows.
               string commandText = System.String.Concat(
                  "ALTER PROCEDURE [users].[GetIfExistsUserByGUID]\r\n" +
                  "    @GUID uniqueidentifier,\r\n" +
                  "   @Result bit output\r\n" +
                  "AS\r\n" +
                  "BEGIN\r\n" +
                  "   SET NOCOUNT ON;\r\n\r\n" +
                  "   If EXISTS (SELECT ID FROM dbo.Users WHERE GUID = @GUID)\r\n" +
                  "   begin\r\n" +
                  "      Set @Result = 1\r\n" +
                  "      SELECT * FROM dbo.Users WHERE GUID = @GUID\r\n" +
                  "   end\r\n" +
                  "   ELSE\r\n" +
                  "      Set @Result = 0\r\n" +
                  "END;"
                   );

               var task = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, commandText);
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
