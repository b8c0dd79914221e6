using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using System;
using System.Data.SqlClient;
using DBSchemaUpdaterCommon;
using System.Threading.Tasks;


namespace DBSchemaUpdater.Plugins._15100_15199
{
   /// <summary>
   /// Step that adds a unique clustered index on (TaskType, AACompanyCode). It must run after step
   /// 15144 has created the table.
   /// </summary>
   public class Update15146 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      /// <summary>
      /// Plugin's ID, it´s unique and based on this namespace: http://www.itu.int/ITU-T/asn1/uuid.html
      /// </summary>
      private Guid _Guid;
      /// <summary>
      /// The ID is derived from the type name and cached, so it stays stable only while the class
      /// name stays the same.
      /// </summary>
      public override Guid ID { get { if (_Guid == default(Guid)) { _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString()); }; return _Guid; } }
      /// <summary>
      /// Description of the plugin. A description about that this plugin is doing!
      /// </summary>
      public override string Description { get { return "CREATE INDEX [CustomTasks_IND_TaskType_AACompanyCode]"; } }
      /// <summary>
      /// Every release has a release number. This property indicates the release number of the SCHEMA after applying this plugin! e.g. 14800
      /// </summary>
      public override int SchemaVersion { get { return 15146; } }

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
         // Every failure, including a failed wait, is reported as false.
         try
         {
            // The index is not attempted when the connection is not ready.
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
               return false;
            //---->
            String StrCommand = @"CREATE UNIQUE CLUSTERED INDEX [CustomTasks_IND_TaskType_AACompanyCode] ON [dbo].[CustomTasks]
(
   [TaskType] ASC,
    [AACompanyCode] ASC
);";

            // Creating the index fails if the table already holds duplicate (TaskType,
            // AACompanyCode) pairs. After it exists, inserts that repeat a pair are rejected.
            Task<bool> ExecuteTask = DatabaseUtils.ExecuteNonQuery(connection, StrCommand);
            ExecuteTask.Wait();
            return ExecuteTask.Result;
         }
         catch { return false; };
      }

   }
}
