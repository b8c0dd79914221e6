/*
 * Drops the [SerialNoMarkings].[CreateNewSerialNoMarkings] stored procedure with one statement.
 * ApplyUpdate gates on the connection check, runs the statement, waits synchronously for the task
 * and returns its bool, mapping any exception to false. ID and ReleaseDateTime are computed lazily
 * and cached, and Clone copies the cached fields.
 */
namespace DBSchemaUpdater.Plugins._10100_10200
{
    using DBSchemaUpdater.Utils.Misc;
    using DBSchemaUpdaterCommon;
    using Interfaces.Entities.AdminTool;
    using System;
    using System.Threading.Tasks;
    using System.Data.SqlClient;

    public class Update10855 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                    // The input is the namespace-qualified runtime class name, so renaming the
                    // class or moving its namespace changes the ID.
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }

                return this._Guid;
            }
        }

        public override string Description
        { get { return "Delete the stored procedure [serialNoMarkings].[CreateNewSerialNoMarkings]"; } }

        public override int SchemaVersion
        { get { return 10855; } }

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
            // Every field is copied, including the already computed ID and release date.
            return (IDatabaseUpdatePlugin)base.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // If the connection is not ready, the update returns false without touching the
                // database.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                { return false; }

                // The DROP errors when the procedure is missing. An error that reaches this code
                // as an exception is turned into false below, so a repeat run does not succeed.
                string sqlCommand =
                    "DROP PROCEDURE [SerialNoMarkings].[CreateNewSerialNoMarkings];";
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, sqlCommand);
                // Waits for completion on the calling thread. If the task faulted, Wait throws
                // into the catch.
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
