using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using System;
using System.Data.SqlClient;
using System.IO;
using DBSchemaUpdaterCommon;
using System.Threading.Tasks;


namespace DBSchemaUpdater.Plugins._15100_15199
{
   /// <summary>
   /// Step that adds a procedure replacing TaskData for one AACompanyCode and TaskType pair. An
   /// empty match updates no rows and raises no error.
   /// </summary>
   public class Update15153 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      /// <summary>
      /// Plugin's ID, it´s unique and based on this namespace: http://www.itu.int/ITU-T/asn1/uuid.html
      /// </summary>
      private Guid _Guid;
      /// <summary>
      /// The ID is computed once from the type name.
      /// </summary>
      public override Guid ID { get { if (_Guid == default(Guid)) { _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString()); }; return _Guid; } }
      /// <summary>
      /// Description of the plugin. A description about that this plugin is doing!
      /// </summary>
      public override string Description { get { return "CREATE PROCEDURE [customTasks].[UpdateCustomTaskInfoByAACompanyCodeAndTaskType]"; } }
      /// <summary>
      /// Every release has a release number. This property indicates the release number of the SCHEMA after applying this plugin! e.g. 14800
      /// </summary>
      public override int SchemaVersion { get { return 15153; } }

      private DateTime _ReleaseDateTime;
      /// <summary>
      /// This property represents the date of this release!
      /// </summary>
      public override DateTime ReleaseDateTime { get { if (_ReleaseDateTime == default(DateTime)) { _ReleaseDateTime = new DateTime(2016, 11, 14); }; return _ReleaseDateTime; } }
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
         // Exceptions are caught here and become false.
         try
         {
            // The step returns false when the connection cannot take a command.
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
               return false;
            //---->
            String StrCommand = @"CREATE PROCEDURE [customTasks].[UpdateCustomTaskInfoByAACompanyCodeAndTaskType]
   @AACompanyCode TinyInt,
    @TaskType TinyInt,
    @TaskData varBinary(max)    
   AS
BEGIN
    SET NOCOUNT OFF;
    UPDATE customTasks SET TaskData = @TaskData WHERE (AACompanyCode = @AACompanyCode AND TaskType = @TaskType)
END;";

            // The procedure is created in the customTasks schema, so that schema must already
            // exist, or creation fails and false is returned.
            Task<Boolean> ExecuteTask = DatabaseUtils.ExecuteNonQuery(connection, StrCommand);
            ExecuteTask.Wait();
            return ExecuteTask.Result;

         }
         catch { return false; };
      }
   }
}
