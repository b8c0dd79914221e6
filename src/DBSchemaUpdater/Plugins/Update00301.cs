/*
 * Schema update 301: it creates a procedure that counts ElectronicProducts rows of one type whose
 * Deleted column is 0. The ID is computed lazily from the type name, and the version and release
 * date are fixed. ApplyUpdate first checks that the connection is ready. It then runs the CREATE
 * PROCEDURE text synchronously and turns every failure into a false result.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins
{
    public class Update00301 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        public override Guid ID
        {
            get
            {
                // The ID is cached after the first read, so repeated reads return the same value
                // without calling GuidUtils again.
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
                return "create procedure electronicProducts.CountElectronicProductsByType";
            }
        }

        public override Int32 SchemaVersion
        {
            get
            {
                return 301;
            }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                // The date is fixed, and it is stored in the field the first time it is read.
                if (this._ReleaseDateTime == default(DateTime))
                {
                    this._ReleaseDateTime = new DateTime(2014, 9, 26);
                }

                return this._ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(Object connection)
        {
            try
            {
                if (DatabaseUtils.IsConnectionReadyForExecuteACommand(connection) == false)
                {
                    return false;
                }

                // SQL Server rejects CREATE PROCEDURE when the name already exists, so this step
                // succeeds only once per database. The parameter defaults to 0, so calling the
                // procedure with no argument counts type-0 rows. COUNT(*) always returns exactly
                // one row, holding 0 when nothing matches.
                String sqlString =
                    String.Format(
                    @"CREATE PROCEDURE [electronicProducts].[CountElectronicProductsByType]
   @ElectronicProductType tinyint = 0
AS
BEGIN
   SET NOCOUNT ON;
   SELECT COUNT(*) FROM dbo.ElectronicProducts WHERE (ElectronicProductType = @ElectronicProductType) AND (Deleted = 0)
END;");

                System.Threading.Tasks.Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, sqlString);
                // Blocking here makes ApplyUpdate finish only after the server has run the
                // command.
                task.Wait();
                return task.Result;
            }
            catch
            {
                // Every exception, including a failed wait, is reported to the caller as false.
                return false;
            }
        }
    }
}
