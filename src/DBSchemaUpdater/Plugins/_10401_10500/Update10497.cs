/*
 * Defines a schema update step that redefines the stored procedure
 * [electronicProducts].[GetElectronicProductByID] so that it returns the full row of
 * dbo.ElectronicProducts for a given ID. The plugin reports SchemaVersion 10497 and caches its
 * type-derived ID and release date. ApplyUpdate runs the ALTER synchronously and returns its
 * result.
 */
using System;
using System.Data.Common;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10401_10500
{
    public class Update10497 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        public Update10497() : base() { }
        private Guid _Guid = new Guid();
        /// <summary>
        /// The GUID is derived from GetType().ToString(), so a clone or a second instance of this
        /// class computes the same input.
        /// </summary>
        public override Guid ID { get { if (_Guid == default(Guid)) { _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString()); } return _Guid; } }
        public override string Description
        {
            get
            {
                return "Change Stored Procedure  [electronicProducts].[GetElectronicPRoductByID] to remove the AACompanyCode";
            }
        }
        public override int SchemaVersion
        {
            get
            {
                return 10497;
            }
        }

        private DateTime _ReleaseDateTime = new DateTime();
        public override DateTime ReleaseDateTime { get { if (_ReleaseDateTime == default(DateTime)) { _ReleaseDateTime = new DateTime(2015,1,22); } return _ReleaseDateTime; } }
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) { return false; }

                // ALTER PROCEDURE requires that the procedure already exists. If it does not, the
                // statement fails, and an exception from that failure is caught below and returns
                // false.
                string query = @"ALTER PROCEDURE [electronicProducts].[GetElectronicProductByID]
@IDElectronicProduct int = 0
AS
BEGIN
   SET NOCOUNT ON;
   SELECT * FROM dbo.ElectronicProducts WHERE (ID = @IDElectronicProduct);
END;";
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, query);
                // Waiting here makes the update finish before ApplyUpdate returns, so the caller
                // gets a completed result.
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
