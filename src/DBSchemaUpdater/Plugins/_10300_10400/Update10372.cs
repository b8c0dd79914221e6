/*
 * Rewrites the stored procedure [aaKeys].[GetAAKeysByType] so that it filters dbo.AAKeys on key
 * type, key mode and company code together. The properties identify this numbered schema step.
 * ApplyUpdate runs the script on the caller's connection and reports failure as false instead of
 * throwing.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10300_10400
{
    public class Update10372 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        public override Guid ID {
            get
            {
                // An empty Guid means the identifier hasn't been computed yet. It is then derived
                // once from the DNS namespace and the full class name, and cached.
                if (this._Guid == Guid.Empty) this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                return _Guid;
            }
        }
        public override string Description {
            get
            {
                return "Edit Stored Procedure [aaKeys].[GetAAKeysByType] to change AAKeyType name and add KeyMode field";
            }
        }

        public override int SchemaVersion {
            get
            {
                return 10372;
            }
        }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime {
            get
            {
                if (this._ReleaseDateTime == null || this._ReleaseDateTime == DateTime.MinValue) this._ReleaseDateTime = new DateTime(2015, 12, 4);
                return this._ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;
                // ALTER works only on a procedure that already exists. Each parameter defaults to
                // 0, so leaving one out limits the results to rows that hold 0 in that column.
                string sql = @"ALTER PROCEDURE [aaKeys].[GetAAKeysByType]
 @KeyType tinyint = 0,
 @KeyMode tinyint = 0,
 @AACompanyCode tinyint = 0
AS
BEGIN
 SET NOCOUNT ON;
 SELECT * FROM dbo.AAKeys WHERE (KeyType = @KeyType) AND (KeyMode = @KeyMode) AND (AACompanyCode = @AACompanyCode); 
END;";
                var task = DatabaseUtils.ExecuteNonQuery(connection, sql);
                task.Wait();
                return task.Result;
            }
            catch
            {
                return false;
            }
        }
    }
}
