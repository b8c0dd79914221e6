namespace DBSchemaUpdater.Plugins._15100_15199
{
   public class Update15140 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
   {
       private System.Guid _Guid = new System.Guid();
       private System.DateTime _ReleaseDateTime = new System.DateTime();
       public override System.Guid ID
       {
           get
           {
               // A cached non-default Guid skips the computation on later reads.
               if (this._Guid == new System.Guid())
                   this._Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, this.GetType().ToString());
               return this._Guid;
           }
       }
       public override string Description => "CREATE PROCEDURE [customersForInstallation].[DeleteCustomerForAllInstallations]";

       public override int SchemaVersion => 15140;

       public override System.DateTime ReleaseDateTime
       {
           get
           {
               if (this._ReleaseDateTime == new System.DateTime())
                   this._ReleaseDateTime = new System.DateTime(2016, 11, 7);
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

               // Unlike DeleteCustomerForInstallation, the WHERE clause filters only on
               // @IDCustomer, so one call can remove rows across many installations. SET NOCOUNT
               // OFF lets the caller read the deleted row count.
               string commandText = System.String.Concat(
                   "\r\n" +
                   "CREATE PROCEDURE [customersForInstallation].[DeleteCustomerForAllInstallations]\r\n" +
                   "   @IDCustomer int\r\n" +
                   "AS\r\n" +
                   "BEGIN\r\n" +
                   "   SET NOCOUNT OFF;\r\n" +
                   "   DELETE dbo.customersForInstallation \r\n" +
                   " WHERE (IDCustomer = @IDCustomer)\r\n" +
                   "END;"
                   );

               var task = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, commandText);
               task.Wait();
               // The result is true only when the awaited command result is true; any thrown
               // exception goes to the catch.
               return task.Result;
           }
           catch
           {
               return false;
           }
       }

   }
}
