/*
 * Creates the stored procedure aaKeys.GetAAKeyField, which reads one field of a dbo.AAKeys row,
 * chosen by a numeric selector, together with the row's RecordVersion. ApplyUpdate checks the
 * connection, runs the CREATE synchronously and returns false on any failure.
 */
using System.Threading.Tasks;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10401_10500
{
   public class Update10430 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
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
            return "Add the sorted procedure GetAAKeyField";
         }
      }

      public override int SchemaVersion
      {
         get { return 10430; }
      }

      private System.DateTime? _ReleaseDateTime = null;
      public override System.DateTime ReleaseDateTime
      {
         get
         {
            // Lazily stores the fixed release date; null or DateTime.MinValue means it is not yet
            // set.
            if ((!this._ReleaseDateTime.HasValue) || (this._ReleaseDateTime == System.DateTime.MinValue))
               this._ReleaseDateTime = new System.DateTime(2015, 12, 22);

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

            // CREATE raises an error if the procedure already exists. An @IDField of 1 returns
            // Name, 2 returns Active converted to a one-character string, and 3 returns Notes. Any
            // other value returns NULL in the first column while RecordVersion is still returned.
            // An @IDAAKey with no matching row returns no rows.
            const string query = @"CREATE PROCEDURE [aaKeys].[GetAAKeyField] 
   @IDAAKey int,    
    @IDField int 
AS
BEGIN
   SET NOCOUNT ON;
   SELECT 
      CASE @IDField
         WHEN 1 THEN Name
            WHEN 2 THEN Convert(varchar(1), Active)
         WHEN 3 THEN Notes         
               ELSE NULL
   END , RecordVersion FROM dbo.AAKeys WHERE ID = @IDAAKey
END;";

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
