/*
 * Plugin that replaces the system-number procedure body. After the connection check it runs one
 * ALTER PROCEDURE batch synchronously and returns whether the execution succeeded, turning any
 * exception into false.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.Threading.Tasks;


namespace DBSchemaUpdater.Plugins._10100_10200
{
 
   /// <summary>
   /// Redefines GetNextIDSystem to keep a separate counter for each installation in
   /// InstallationCounters.
   /// </summary>
   public class Update10839 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      public override Guid ID
      {
         get
         {
            // The field is cached after the first read, with default(Guid) marking it as not yet
            // computed.
            if (_Guid == default(Guid))
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
            return _Guid;
         }
      }
      private Guid _Guid;

      public override string Description
      {
         get { return "Change Stored procedure [installationCounters].[GetNextIDSystem]"; }
      }
      
      public override Int32 SchemaVersion
      {
         get { return 10839; }
      }
      
      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
               _ReleaseDateTime = new DateTime(2016, 4, 14);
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
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
               return false;

            // The compound SET gives @NewIDSystem the incremented column value in the same
            // statement, and subtracting 1 hands back the value before the bump. For example,
            // NextIDSystem 100 becomes 101 and the output is 100. If no row matches
            // @IDInstallation, the UPDATE does not assign the variable.
            string sql =
            "ALTER PROCEDURE [installationCounters].[GetNextIDSystem]\r\n" +
            "@IDInstallation int,\r\n" +
            "@NewIDSystem int output\r\n" +
            "AS\r\n" +
            "BEGIN\r\n" +
            "   SET NOCOUNT ON;\r\n" +
            "   UPDATE InstallationCounters SET @NewIDSystem = NextIDSystem = NextIDSystem + 1 WHERE IDInstallation = @IDInstallation\r\n" +
            "   SET @NewIDSystem = @NewIDSystem - 1\r\n" +
            "END;"
             ;

            Task<Boolean> ExecuteNonQueryTask = DatabaseUtils.ExecuteNonQuery(connection, sql);
            ExecuteNonQueryTask.Wait();

            return ExecuteNonQueryTask.Result;
         }
         catch
         {
            // Any failure, including one raised by Wait, is reported as false rather than
            // rethrown, so its cause does not reach the caller.
            return false;
         }
      }
   }
}
