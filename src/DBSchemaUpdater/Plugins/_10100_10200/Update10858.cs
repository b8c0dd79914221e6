/*
 * Drops the [SerialNoMarkings] schema with a single DROP SCHEMA statement. ApplyUpdate checks the
 * connection, executes the statement, blocks on the task and returns its bool, mapping any
 * exception to false. ID and ReleaseDateTime are cached in private fields on first read, and Clone
 * copies them.
 */
namespace DBSchemaUpdater.Plugins._10100_10200
{
    using DBSchemaUpdater.Utils.Misc;
    using DBSchemaUpdaterCommon;
    using Interfaces.Entities.AdminTool;
    using System;
    using System.Threading.Tasks;
    using System.Data.SqlClient;

    public class Update10858 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                    // Seeded from the namespace-qualified runtime type name, so the ID follows the
                    // class name.
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }

                return this._Guid;
            }
        }

        public override string Description
        { get { return "Delete the schema [serialNoMarkings]"; } }

        public override int SchemaVersion
        { get { return 10858; } }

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
            // Shallow copy that keeps the cached ID and release date.
            return (IDatabaseUpdatePlugin)base.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                { return false; }

                // SQL Server refuses to drop a schema that still contains objects. This statement
                // therefore succeeds only after the schema's procedures, such as those dropped by
                // updates 10853 to 10857, and any other objects in it are gone.
                string sqlCommand =
                    "DROP SCHEMA [SerialNoMarkings];";
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, sqlCommand);
                // Blocks until the drop completes. A faulted task throws here and ends as false.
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
