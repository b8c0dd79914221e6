/*
 * Registers one schema update that deletes from dbo.SetupOptions every row tied to both a nonzero
 * installation and a nonzero user. Rows with IDInstallation 0 or IDUser 0 are kept. ApplyUpdate
 * checks the connection, runs the DELETE synchronously and reports success as a Boolean, with any
 * exception turned into false.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.Threading.Tasks;


namespace DBSchemaUpdater.Plugins._10100_10200
{
 
   public class Update10833 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      public override Guid ID
      {
         get
         {
            // Cached after the first read; the ID depends only on the namespace constant and this
            // type's full name.
            if (_Guid == default(Guid))
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
            return _Guid;
         }
      }
      private Guid _Guid;

      public override string Description
      {
         get { return "Delete the old user setup options records"; }
      }
      
      public override Int32 SchemaVersion
      {
         get { return 10833; }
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
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
               return false;

            // The filter ignores IDComputer, so matching rows are removed whatever computer value
            // they hold.
            string sql =
            "DELETE FROM dbo.SetupOptions WHERE (IDInstallation <> 0 AND IDUser <> 0);";

            Task<Boolean> ExecuteNonQueryTask = DatabaseUtils.ExecuteNonQuery(connection, sql);
            // Blocks until the DELETE completes; errors surface as exceptions and are caught
            // below.
            ExecuteNonQueryTask.Wait();

            return ExecuteNonQueryTask.Result;
         }
         catch
         {
            return false;
         }
      }
   }
}
