/*
 * Rewrites the stored procedure [systems].[SelectSystemsByInstallation] as schema version 130 so
 * it returns the dbo.Systems rows of one installation in ascending ID order. ApplyUpdate checks
 * the connection, sends the ALTER PROCEDURE text through DatabaseUtils.ExecuteNonQuery and blocks
 * on the result, while the ID and release date properties compute their values once and keep them
 * in private fields.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins
{
    public class Update00130 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Variables
        private Guid _Guid = new Guid();
        private DateTime _ReleaseDateTime = new DateTime();
        #endregion

        #region Properties
        /// <summary>
        /// Computed on first read from GuidUtils.Create with DnsNamespace and the full type name,
        /// then cached in _Guid; Guid.Empty doubles as the "not yet computed" marker.
        /// </summary>
        public override Guid ID { get { if (this._Guid == default(Guid)) { this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString()); } return this._Guid; } }
        public override string Description { get => "Modify the stored procedure [systems].[SelectSystemsByInstallation] to sort them by ID -> Creation"; }
        public override int SchemaVersion { get => 130; }
        public override DateTime ReleaseDateTime { get { if (this._ReleaseDateTime == default(DateTime)) { this._ReleaseDateTime = new DateTime(2014, 07, 28); } return this._ReleaseDateTime; } }
        bool IDatabaseUpdatePlugin.Applied { get => base.Applied; set => base.Applied = value; }
        DateTime IDatabaseUpdatePlugin.AppliedDateTime { get => base.AppliedDateTime; set => base.AppliedDateTime = value; }
        #endregion

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

                // ALTER PROCEDURE needs the procedure to exist already. When a caller omits
                // @IDInstallation it defaults to 0, so only rows whose IDInstallation is 0 come
                // back.
                string query = $"ALTER PROCEDURE [systems].[SelectSystemsByInstallation] \r\n   @IDInstallation int = 0   \r\nAS\r\nBEGIN\r\n   SET NOCOUNT ON;\r\n   SELECT * FROM dbo.Systems WHERE dbo.Systems.IDInstallation = @IDInstallation ORDER BY ID\r\nEND;";
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, query);
                // Wait blocks the calling thread; a faulted task throws an AggregateException
                // here, which the catch below turns into false.
                task.Wait();

                return task.Result;
            }
            catch { return false; }
        }
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }
    }
}
