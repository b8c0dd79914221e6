using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using System;
using System.Data.SqlClient;
using DBSchemaUpdaterCommon;
using System.Threading.Tasks;


namespace DBSchemaUpdater.Plugins._15100_15199
{
   /// <summary>
   /// Step that creates dbo.CustomTasks. The table has no key; uniqueness comes from the index
   /// added in step 15146.
   /// </summary>
   public class Update15144 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      /// <summary>
      /// Plugin's ID, it´s unique and based on this namespace: http://www.itu.int/ITU-T/asn1/uuid.html
      /// </summary>
      private Guid _Guid;
      /// <summary>
      /// The ID comes from the full type name, so a rename changes it. It is cached after the first
      /// read.
      /// </summary>
      public override Guid ID { get { if (_Guid == default(Guid)) { _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString()); }; return _Guid; } }
      /// <summary>
      /// Description of the plugin. A description about that this plugin is doing!
      /// </summary>
      public override string Description { get { return "CREATE TABLE [dbo].[CustomTasks]"; } }
      /// <summary>
      /// Every release has a release number. This property indicates the release number of the SCHEMA after applying this plugin! e.g. 14800
      /// </summary>
      public override int SchemaVersion { get { return 15144; } }

      private DateTime _ReleaseDateTime;
      /// <summary>
      /// This property represents the date of this release!
      /// </summary>
      public override DateTime ReleaseDateTime { get { if (_ReleaseDateTime == default(DateTime)) { _ReleaseDateTime = new DateTime(2016, 11, 10); }; return _ReleaseDateTime; } }
      /// <summary>
      /// Clone an instance for indepdendet use around!
      /// </summary>
      /// <returns></returns>
      public IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)this.MemberwiseClone();
      }
      public override bool ApplyUpdate(Object connection)
      {
         // Exceptions from the check, the command or the wait all end as a false result.
         try
         {
            // The step stops with false when the connection cannot run a command.
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
               return false;
            //---->
            String StrCommand = @"CREATE TABLE [dbo].[CustomTasks](
   [TaskType] [tinyint] NOT NULL,   
   [TaskData] varbinary(max) NULL,         
   [AACompanyCode] tinyint NOT NULL
);";

            // Running this a second time fails because the table already exists. The failure is
            // returned as false.
            Task<bool> ExecuteTask = DatabaseUtils.ExecuteNonQuery(connection, StrCommand);
            ExecuteTask.Wait();
            return ExecuteTask.Result;
         }
         catch { return false; };
      }

   }
}
