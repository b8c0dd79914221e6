/*
 * Removes the dbo.SerialNoMarkingsRelations table with one DROP TABLE statement. ApplyUpdate
 * checks the connection first, blocks on the execution task and returns that task's bool result.
 * ID and ReleaseDateTime are filled lazily into private fields on first read, and Clone
 * shallow-copies the cached values.
 */
namespace DBSchemaUpdater.Plugins._10100_10200
{
    using DBSchemaUpdater.Utils.Misc;
    using DBSchemaUpdaterCommon;
    using Interfaces.Entities.AdminTool;
    using System;
    using System.Threading.Tasks;
    using System.Data.SqlClient;

    public class Update10852 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Attributes
        private Guid _Guid;
        private DateTime _ReleaseDateTime;
        #endregion

        #region Properties
        public override Guid ID
        {
            get
            {
                if (this._Guid == default(Guid))
                {
                    // Built from the namespace-qualified runtime type name, so a rename or
                    // namespace move changes the ID.
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }

                return this._Guid;
            }
        }

        public override string Description
        { get { return "Delete the table SerialNoMarkingsRelations"; } }

        public override int SchemaVersion
        { get { return 10852; } }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (this._ReleaseDateTime == default(DateTime))
                {
                    this._ReleaseDateTime = new DateTime(2016, 4, 18);
                }

                return this._ReleaseDateTime;
            }
        }
        #endregion

        #region Methods
        public IDatabaseUpdatePlugin Clone()
        {
            // Both fields are value types, so the shallow copy gives the clone independent cached
            // values.
            return (IDatabaseUpdatePlugin)base.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                { return false; }

                // DROP TABLE without IF EXISTS raises an error when the table is already missing.
                // If that error reaches this code as an exception, the catch returns false.
                string sqlCommand =
                    "DROP TABLE dbo.SerialNoMarkingsRelations;";
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, sqlCommand);
                // Blocks until done. A faulted task rethrows from Wait into the catch.
                task.Wait();
                return task.Result;
            }
            catch
            {
                return false;
            }
        }
        #endregion
    }
}
