using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using System;
using System.Data.SqlClient;
using DBSchemaUpdaterCommon;
using System.Threading.Tasks;


namespace DBSchemaUpdater.Plugins._15100_15199
{
   /// <summary>
   /// Step that creates the customTasks schema. Later steps create procedures inside this schema,
   /// so it has to exist before they run.
   /// </summary>
   public class Update15145 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      /// <summary>
      /// Plugin's ID, it´s unique and based on this namespace: http://www.itu.int/ITU-T/asn1/uuid.html
      /// </summary>
      private Guid _Guid;
      /// <summary>
      /// The ID is computed once from the full type name and then cached. Renaming the class or
      /// moving its namespace gives a different ID.
      /// </summary>
      public override Guid ID { get { if (_Guid == default(Guid)) { _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString()); }; return _Guid; } }
      /// <summary>
      /// Description of the plugin. A description about that this plugin is doing!
      /// </summary>
      public override string Description { get { return "CREATE SCHEMA [customTasks]"; } }
      /// <summary>
      /// Every release has a release number. This property indicates the release number of the SCHEMA after applying this plugin! e.g. 14800
      /// </summary>
      public override int SchemaVersion { get { return 15145; } }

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
         // Any exception, including one raised by Wait, is reported as false rather than thrown to
         // the caller.
         try
         {
            // If the connection is not ready, the step reports failure without sending any SQL.
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
               return false;
            //---->
            String StrCommand = @"CREATE SCHEMA [customTasks];";

            // CREATE SCHEMA fails if the schema already exists. That failure comes back here as
            // false, or as an exception that the catch turns into false.
            Task<bool> ExecuteTask = DatabaseUtils.ExecuteNonQuery(connection, StrCommand);
            // Waiting blocks this thread, so a step finishes before its result is read.
            ExecuteTask.Wait();
            return ExecuteTask.Result;
         }
         catch { return false; };
      }

   }
}
