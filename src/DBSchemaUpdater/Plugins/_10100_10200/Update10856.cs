/*
 * Drops the [SerialNoMarkings].[DeleteSerialNoMarkingBySerialNo] stored procedure. ApplyUpdate
 * checks the connection, executes the single DROP, blocks until the task completes and returns its
 * bool, with any exception reported as false. ID and ReleaseDateTime are computed on first access
 * and held in private fields that Clone copies.
 */
namespace DBSchemaUpdater.Plugins._10100_10200
{
    using DBSchemaUpdater.Utils.Misc;
    using DBSchemaUpdaterCommon;
    using Interfaces.Entities.AdminTool;
    using System;
    using System.Threading.Tasks;
    using System.Data.SqlClient;

    public class Update10856 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                    // The full runtime type name is the input, so the ID stays tied to the class
                    // name and namespace.
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }

                return this._Guid;
            }
        }

        public override string Description
        { get { return "Delete the stored procedure [serialNoMarkings].[DeleteSerialNoMarkingBySerialNo]"; } }

        public override int SchemaVersion
        { get { return 10856; } }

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
            // A field-by-field copy, so the clone starts with whatever ID and date were already
            // cached.
            return (IDatabaseUpdatePlugin)base.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // When the readiness check fails, the method stops here with false and no SQL
                // runs.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                { return false; }

                // The procedure must still exist. Otherwise SQL Server raises an error, which
                // becomes false if it arrives as an exception.
                string sqlCommand =
                    "DROP PROCEDURE [SerialNoMarkings].[DeleteSerialNoMarkingBySerialNo];";
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, sqlCommand);
                // Blocking wait. A faulted task rethrows here and lands in the catch.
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
