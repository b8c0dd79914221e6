/*
 * Drops the [SerialNoMarkings].[CheckMarking] stored procedure with a single statement.
 * ApplyUpdate first checks that the connection can run a command, then waits synchronously on the
 * execution task and returns its bool. ID and ReleaseDateTime are computed once on first read and
 * kept in private fields, which Clone copies.
 */
namespace DBSchemaUpdater.Plugins._10100_10200
{
    using DBSchemaUpdater.Utils.Misc;
    using DBSchemaUpdaterCommon;
    using Interfaces.Entities.AdminTool;
    using System;
    using System.Threading.Tasks;
    using System.Data.SqlClient;

    public class Update10853 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                    // The class's full runtime name is the input, so the ID changes if the class
                    // is renamed or moved to another namespace.
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }

                return this._Guid;
            }
        }

        public override string Description
        { get { return "Delete the stored procedure [serialNoMarkings].[CheckMarking]"; } }

        public override int SchemaVersion
        { get { return 10853; } }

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
            // The copy includes the cached ID and release date, since MemberwiseClone copies every
            // field.
            return (IDatabaseUpdatePlugin)base.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // A connection that fails the readiness check ends the update with false before
                // any SQL is sent.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                { return false; }

                // DROP PROCEDURE fails if the procedure no longer exists. When that failure comes
                // back as an exception, the catch reports false.
                string sqlCommand =
                    "DROP PROCEDURE [SerialNoMarkings].[CheckMarking];";
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, sqlCommand);
                // Synchronous wait. A faulted task throws here, and the catch converts that to
                // false.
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
