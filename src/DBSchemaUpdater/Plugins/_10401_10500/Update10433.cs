using System.Threading.Tasks;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10401_10500
{
   /// <summary>
   /// Schema step 10433. It drops the composite IDInstallation/IDComputer index on SetupOptions.
   /// </summary>
   public class Update10433 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
   {
      private System.Guid? _Guid = null;
      /// <summary>
      /// Gets the original guid with which this plugin has been registered.
      /// </summary>
      public override System.Guid ID
      {
         get
         {
            if ((!this._Guid.HasValue) || (this._Guid == System.Guid.Empty))
               this._Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, this.GetType().ToString());

            return this._Guid.GetValueOrDefault();
         }
      }

      /// <summary>
      /// Gets the description of what does this plugin.
      /// </summary>
      public override string Description
      {
         get
         {
            return "Drop Index of the Setup Options Table for IDComputer";
         }
      }

      /// <summary>
      /// Gets the schema version of this plugin.
      /// </summary>
      public override int SchemaVersion
      {
         // This step must run before 10434, because SQL Server refuses to alter a column that an
         // index depends on.
         get { return 10433; }
      }

      private System.DateTime? _ReleaseDateTime = null;
      /// <summary>
      /// Gets the release date time of this plugin.
      /// </summary>
      public override System.DateTime ReleaseDateTime
      {
         get
         {
            if ((!this._ReleaseDateTime.HasValue) || (this._ReleaseDateTime == System.DateTime.MinValue))
               this._ReleaseDateTime = new System.DateTime(2015, 12, 23);

            return this._ReleaseDateTime.GetValueOrDefault();
         }
      }

      /// <summary>
      /// Clones this instance of IDatabaseUpdatePlugin.
      /// </summary>
      /// <returns>An IDatabaseUpdatePlugin that is the clone of this instance.</returns>
      public Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
      {
         return (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)this.MemberwiseClone();
      }

      /// <summary>
      /// The actual update of the database.
      /// </summary>
      /// <param name="connection">the Connection object.</param>
      /// <returns>true if the update is successful.</returns>
      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
               return false;

            // DROP INDEX fails if the index is absent, so a repeated run reports false.
            const string query = @"DROP INDEX SetupOptions_IND_IDInstallation_IDComputer ON SetupOptions;";

            Task<bool> t = DatabaseUtils.ExecuteNonQuery(connection, query);
            // Waits synchronously so that the result is returned.
            t.Wait();

            return t.Result;            
         }
         catch
         {
            // Any exception becomes false.
            return false;
         }
      }
   }
}
