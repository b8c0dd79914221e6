/*
 * Drops the [SerialNoMarkings].[GetSerialNoMarkings] stored procedure. ApplyUpdate gates on the
 * connection check, runs the one statement, waits synchronously on the task and returns its bool,
 * turning any exception into false. ID and ReleaseDateTime are lazily computed into private
 * fields, and Clone copies them with the rest of the object.
 */
namespace DBSchemaUpdater.Plugins._10100_10200
{
    using DBSchemaUpdater.Utils.Misc;
    using DBSchemaUpdaterCommon;
    using Interfaces.Entities.AdminTool;
    using System;
    using System.Threading.Tasks;
    using System.Data.SqlClient;

    public class Update10857 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                    // Derived from GetType().ToString(), so renaming the class or changing its
                    // namespace yields a different ID.
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }

                return this._Guid;
            }
        }

        public override string Description
        { get { return "Delete the stored procedure [serialNoMarkings].[GetSerialNoMarkings]"; } }

        public override int SchemaVersion
        { get { return 10857; } }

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
            // MemberwiseClone copies the cached value-type fields directly into the clone.
            return (IDatabaseUpdatePlugin)base.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // Returns false straight away when the connection is not ready for a command.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                { return false; }

                // Fails with a SQL error if the procedure has already been dropped. Such an error
                // ends as false when it surfaces as an exception.
                string sqlCommand =
                    "DROP  PROCEDURE [SerialNoMarkings].[GetSerialNoMarkings];";
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, sqlCommand);
                // Waits on the calling thread. A fault is rethrown by Wait and caught below.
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
