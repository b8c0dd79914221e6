/*
 * Schema update 302: it adds a procedure that returns every column of the ElectronicProducts rows
 * of one type whose Deleted column is 0. Identity comes from the lazily computed ID, the fixed
 * version and the fixed release date. ApplyUpdate checks the connection, then runs the CREATE
 * PROCEDURE command synchronously. It returns the command's bool, or false on any exception.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins
{
    public class Update00302 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        public override Guid ID
        {
            get
            {
                // An empty Guid means the value has not been computed yet. The ID is derived from
                // the runtime type name and then stored.
                if (this._Guid == default(Guid))
                {
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, base.GetType().ToString());
                }

                return this._Guid;
            }
        }

        public override String Description
        {
            get
            {
                return "create procedure electronicProducts.GetElectronicProductsByType";
            }
        }

        public override Int32 SchemaVersion
        {
            get
            {
                return 302;
            }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (this._ReleaseDateTime == default(DateTime))
                {
                    this._ReleaseDateTime = new DateTime(2014, 9, 26);
                }

                return this._ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            // This is a shallow copy, and the cached fields are value types, so the copy carries
            // its own values.
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(Object connection)
        {
            try
            {
                // If the connection is not ready, the update returns false and runs nothing.
                if (DatabaseUtils.IsConnectionReadyForExecuteACommand(connection) == false)
                {
                    return false;
                }

                // The filter is the same as the one the count procedure in update 301 uses, so a
                // count from that procedure matches the number of rows this one returns. A call
                // with no argument uses type 0.
                String sqlString =
                    String.Format(
                    @"CREATE PROCEDURE [electronicProducts].[GetElectronicProductsByType]
@ElectronicProductType tinyint = 0
AS
BEGIN
SET NOCOUNT ON;
   SELECT * FROM dbo.ElectronicProducts WHERE (ElectronicProductType = @ElectronicProductType) AND (Deleted = 0)
END;");

                System.Threading.Tasks.Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, sqlString);
                task.Wait();
                // Task.Result is read only after Wait, so it never blocks here.
                return task.Result;
            }
            catch
            {
                return false;
            }
        }
    }
}
