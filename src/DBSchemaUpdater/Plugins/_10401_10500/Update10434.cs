/*
 * Changes the SetupOptions.IDComputer column to char(38) with one ALTER TABLE statement.
 * ApplyUpdate checks the connection first, runs the statement synchronously and returns false on
 * any failure.
 */
using DBSchemaUpdaterCommon;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._10401_10500
{
   public class Update10434 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
   {
      /// <summary>
      /// Cached identifier, computed from the type's full name on first read when it is null or
      /// Guid.Empty.
      /// </summary>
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
            return "Alter the size of the  IDComputer field in the SetupOptions to 38 chars";
         }
      }

      public override int SchemaVersion
      {
         get { return 10434; }
      }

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

            // Update10432 and Update10433 drop the default constraint and the index on IDComputer,
            // and SQL Server can reject altering a column that an index or default constraint
            // depends on. Because the column is char, shorter values are padded with spaces to 38
            // characters, and existing values longer than 38 make the statement fail.
            const string query = @"ALTER TABLE SetupOptions ALTER COLUMN IDComputer Char(38);";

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
