/*
 * Drops the [SerialNoMarkings].[CheckSerialNo] stored procedure. ApplyUpdate checks the
 * connection, sends the one DROP statement, blocks on the resulting task and returns its bool. Any
 * exception becomes false. ID and ReleaseDateTime are cached in private fields on first read, and
 * Clone carries those values over to the copy.
 */
namespace DBSchemaUpdater.Plugins._10100_10200
{
    using DBSchemaUpdater.Utils.Misc;
    using DBSchemaUpdaterCommon;
    using Interfaces.Entities.AdminTool;
    using System;
    using System.Threading.Tasks;
    using System.Data.SqlClient;

    public class Update10854 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                    // Seeded from GetType().ToString(), so the value follows the
                    // namespace-qualified class name.
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }

                return this._Guid;
            }
        }

        public override string Description
        { get { return "Delete the stored procedure [serialNoMarkings].[CheckSerialNo]"; } }

        public override int SchemaVersion
        { get { return 10854; } }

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
            // Shallow copy. The two cached value-type fields are copied as they stand.
            return (IDatabaseUpdatePlugin)base.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                { return false; }

                // There is no existence check, so running this against a database where the
                // procedure is already gone raises a SQL error. If that error surfaces as an
                // exception, the update reports false.
                string sqlCommand =
                    "DROP PROCEDURE [SerialNoMarkings].[CheckSerialNo];";
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, sqlCommand);
                // Blocks the calling thread until the command ends. Faults rethrow here as an
                // AggregateException.
                task.Wait();
                return task.Result;
            }
            catch
            {
                // Every exception type is swallowed here, leaving only the false result for the
                // caller.
                return false;
            }
        }
        #endregion
    }
}
