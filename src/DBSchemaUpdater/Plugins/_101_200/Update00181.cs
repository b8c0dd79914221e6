/*
 * Creates the database schema [compatibilityVersions], owned by dbo, as schema version 181. The
 * stored procedures created by versions 184 to 188 are placed in this schema, so it has to exist
 * before they run. ApplyUpdate checks the connection, sends one statement, waits for it, and
 * returns its result. Any exception becomes false.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using System;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._101_200
{
    public class Update00181 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        #region Attributes
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                // The ID is computed lazily from the full type name and cached, so it changes if
                // the class is renamed or moved.
                if (_Guid == default(Guid))
                {
                    // Create a new GUID based on the GUID of the namespace DNS, and the type of the Update:
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

        private DateTime _ReleaseDateTime;
        #endregion Attributes

        #region Interface implementation

        #region Properties

        public override string Description => "Create schema [compatibilityVersions]";

        public override Int32 SchemaVersion => 181;

        public override DateTime ReleaseDateTime
        {
            get
            {
                // The date is set on first read and reused, because default(DateTime) marks the
                // field as empty.
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 08, 5);
                }

                return _ReleaseDateTime;
            }
        }

        #endregion Properties

        #region Methods
        /// <summary>
        /// Makes a shallow copy that includes the cached fields. It hides the base Clone, so a
        /// base-typed reference calls the base version.
        /// </summary>
        public new Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
        {
            return (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override Boolean ApplyUpdate(Object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // T-SQL requires CREATE SCHEMA to be the first statement in its batch, so the
                // query holds nothing else. Running it against a database that already has this
                // schema fails at the server.
                String query = "CREATE SCHEMA [compatibilityVersions] AUTHORIZATION [dbo];";

                // The task is waited on synchronously. An exception from a faulted task lands in
                // the catch and yields false.
                Task<Boolean> task = DatabaseUtils.ExecuteNonQuery(connection, query);
                task.Wait();

                return task.Result;
            }
            catch
            {
                return false;
            }
        }

        #endregion Methods

        #region Interface implementation

        /// <summary>
        /// Applied inside this explicit member refers to the inherited member, so reads and writes
        /// go straight to base state.
        /// </summary>
        bool Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.Applied
        {
            get
            {
                return Applied;
            }

            set
            {
                Applied = value;
            }
        }

        DateTime Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.AppliedDateTime
        {
            get
            {
                return AppliedDateTime;
            }

            set
            {
                AppliedDateTime = value;
            }
        }
        #endregion Interface implementation

        #endregion Interface implementation
    }
}
