/*
 * Registers one schema update that replaces the body of setupOptions.GetUserSetupOptions so it
 * returns every column of the matching dbo.SetupOptions rows. It only selects rows whose
 * IDComputer is empty, the same value the create and set procedures in the next two updates write
 * and match. ApplyUpdate checks the connection, runs the ALTER synchronously and reports the
 * outcome as a Boolean.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.Threading.Tasks;


namespace DBSchemaUpdater.Plugins._10100_10200
{
 
   public class Update10834 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      public override Guid ID
      {
         get
         {
            // Computed once from the namespace constant and the full type name, then kept in
            // _Guid.
            if (_Guid == default(Guid))
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
            return _Guid;
         }
      }
      private Guid _Guid;

      public override string Description
      {
         get { return "Alter Stored procedure [setupOptions].[GetUserSetupOptions] to load all the fields"; }
      }
      
      public override Int32 SchemaVersion
      {
         get { return 10834; }
      }
      
      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
               _ReleaseDateTime = new DateTime(2016, 4, 12);
            return _ReleaseDateTime;
         }
      }
      private DateTime _ReleaseDateTime;

      public new IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }

      public override Boolean ApplyUpdate(object connection)
      {
         try
         {
            // An unusable connection returns false before any SQL is sent.
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
               return false;

            // ALTER requires the procedure to exist already; if it does not, the statement fails
            // and ApplyUpdate returns false. After the earlier delete update, a call with a
            // nonzero installation and user finds nothing until CreateUserSetupOptions adds a row.
            string sql =
            "ALTER PROCEDURE [setupOptions].[GetUserSetupOptions] \r\n" +
            "   @IDInstallation int = 0,\r\n" +
            "   @IDUser int = 0\r\n" +
            "AS\r\n" +
            "BEGIN\r\n" +
            "   SET NOCOUNT ON;\r\n" +
            "   SELECT * FROM dbo.SetupOptions WHERE (IDInstallation = @IDInstallation) AND (IDUser = @IDUser) AND (IDComputer = '')\r\n" +
            "END;"
             ;

            Task<Boolean> ExecuteNonQueryTask = DatabaseUtils.ExecuteNonQuery(connection, sql);
            ExecuteNonQueryTask.Wait();

            return ExecuteNonQueryTask.Result;
         }
         catch
         {
            // Any exception, including one raised through Wait, is reported only as false.
            return false;
         }
      }
   }
}
