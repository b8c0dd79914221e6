/*
 * Creates the stored procedure [aaKeys].[GetIssuableKeysByInstallation], which lists one
 * installation's AAKeys rows that pass a fixed set of filters, in a stable order. It relies on the
 * IDUser column added in step 10375. ApplyUpdate applies it the same way as the neighbouring
 * steps.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10300_10400
{
    public class Update10379 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        public override Guid ID {
            get
            {
                if (this._Guid == Guid.Empty) this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                return _Guid;
            }
        }
        public override string Description {
            get
            {
                return "Add the stored procedure [aaKeys].[GetIssuableKeysByInstallation]";
            }
        }

        public override int SchemaVersion {
            get
            {
                return 10379;
            }
        }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime {
            get
            {
                if (this._ReleaseDateTime == null || this._ReleaseDateTime == DateTime.MinValue) this._ReleaseDateTime = new DateTime(2015, 12, 7);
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
                // A row is returned only if all of these hold: it belongs to the installation, is
                // active and not deleted, has ProgrammingInfo_Mode 2, has KeyType 1 or 3, and
                // still has IDUser 0. Results are sorted by KeyMode, then KeyType, then ID, so
                // rows that tie on the first two keep a fixed order.
                string sql = @"CREATE PROCEDURE [aaKeys].[GetIssuableKeysByInstallation]
@IDInstallation int = 0
AS
BEGIN
   SET NOCOUNT ON;
    SELECT * FROM AAKeys WHERE 
        (IDInstallation = @IDInstallation) 
        AND (Active = 1) 
        AND (Deleted = 0) 
        AND (ProgrammingInfo_Mode = 2) 
        AND ((KeyType = 1) OR (KeyType = 3)) 
        AND (IDUser = 0)
                ORDER BY KeyMode, KeyType, ID;
END;";
                var task = DatabaseUtils.ExecuteNonQuery(connection, sql);
                task.Wait();
                return task.Result;
            }
            catch
            {
                // Any exception, including one from a failed Wait, yields false.
                return false;
            }
        }
    }
}
