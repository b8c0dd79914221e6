/*
 * Alters the procedure that counts electronic products of one type so that it also filters by
 * company code. This makes the count per company, and the schema becomes version 459. As in the
 * neighbouring steps, the identity properties are computed on demand. ApplyUpdate sends one ALTER
 * statement and blocks until it finishes. The outcome is returned as true or false.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._401_500
{
    public class Update00459 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Public properties
        private Guid _Guid;
        /// <summary>
        /// The Guid is computed from the type name only while _Guid is still empty. After that the
        /// cached value is returned.
        /// </summary>
        public override Guid ID { get { if (_Guid == default(Guid)) _Guid = GuidUtils.Create(GuidUtils.DnsNamespace,this.GetType().ToString()); return _Guid; } }
        public override string Description { get { return "Alter procedure electronicProducts.CountElectronicProductsByType to add AACompanyCode"; } }
        public override int SchemaVersion { get { return 459; } }
        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime { get { if (_ReleaseDateTime == default(DateTime)) _ReleaseDateTime = new DateTime(2014,11,5); return _ReleaseDateTime; } }
        #endregion

        #region Public methods
        public IDatabaseUpdatePlugin Clone() { return (IDatabaseUpdatePlugin)this.MemberwiseClone(); }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // The readiness check comes before the SQL. An unusable connection returns false
                // and nothing is executed.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

                // @AACompanyCode has no default, so it is now required. Only rows with Deleted = 0
                // are counted. With three products of type 2 for company 1, one of them deleted,
                // the result for type 2 and company 1 is 2.
                string commandText = @"ALTER PROCEDURE [electronicProducts].[CountElectronicProductsByType]
   @ElectronicProductType tinyint = 0,
    @AACompanyCode tinyint
AS
BEGIN
   SET NOCOUNT ON;
   SELECT COUNT(*) FROM dbo.ElectronicProducts WHERE (ElectronicProductType = @ElectronicProductType) AND (Deleted = 0) AND (AACompanyCode = @AACompanyCode)
END;";

                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, commandText);
                // The task is waited on synchronously so that the bool result is available before
                // the method returns.
                task.Wait();

                return task.Result;
            }
            catch
            {
                // Any exception ends the step with false.
                return false;
            }
        }
        #endregion

    }
}
