/*
 * Creates a nonclustered index named SetupOptions_IND_IDComputer on SetupOptions.IDComputer alone.
 * ApplyUpdate checks the connection, runs the CREATE INDEX synchronously and returns false on any
 * failure.
 */
using DBSchemaUpdaterCommon;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._10401_10500
{
   public class Update10435 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
   {
      private System.Guid? _Guid = null;

      public override System.Guid ID
      {
         get
         {
            if ((!this._Guid.HasValue) || (this._Guid == System.Guid.Empty))
               this._Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, this.GetType().ToString());

            return this._Guid.GetValueOrDefault();
         }
      }

      public override string Description
      {
         get
         {
            return "Create the index for IDComputer in the SetupOptions Table";
         }
      }

      public override int SchemaVersion
      {
         get { return 10435; }
      }

      /// <summary>
      /// Null or DateTime.MinValue means the release date is unset; the first read stores the fixed
      /// value.
      /// </summary>
      private System.DateTime? _ReleaseDateTime = null;

      public override System.DateTime ReleaseDateTime
      {
         get
         {
            if ((!this._ReleaseDateTime.HasValue) || (this._ReleaseDateTime == System.DateTime.MinValue))
               this._ReleaseDateTime = new System.DateTime(2015, 12, 23);

            return this._ReleaseDateTime.GetValueOrDefault();
         }
      }

      public Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
      {
         return (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)this.MemberwiseClone();
      }      

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
               return false;

            // The index covers IDComputer without IDInstallation, unlike
            // SetupOptions_IND_IDInstallation_IDComputer, which Update10433 drops. It is not
            // unique, so several rows may share one IDComputer. CREATE INDEX raises an error if an
            // index with this name already exists on the table.
            const string query = @"CREATE NONCLUSTERED INDEX [SetupOptions_IND_IDComputer] ON [dbo].[SetupOptions]
(
   [IDComputer] ASC
);";

            // Wait blocks until the statement finishes; a faulted task throws here and the catch
            // returns false.
            Task<bool> t = DatabaseUtils.ExecuteNonQuery(connection, query);
            t.Wait();

            return t.Result;            
         }
         catch
         {
            return false;
         }
      }
   }
}
