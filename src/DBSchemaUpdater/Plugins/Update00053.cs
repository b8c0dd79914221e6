using System;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins
{
    /// <summary>
    /// Update53 adds the field Pickmarked to the mechanical keys table
    /// </summary>
    public class Update00053 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// Cached identifier; default(Guid) marks it as unset.
        /// </summary>
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        /// <summary>
        /// The globally unique identifier.
        /// </summary>
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    // Deterministic from the type name, so renaming the class changes the
                    // identifier.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

        /// <summary>
        /// The description of the update
        /// </summary>
        public override string Description
        {
            get
            {
                return "Add the field Pickmarked to the mechanical keys table";
            }
        }

        /// <summary>
        /// The version of the schema to which the instance upgrade.
        /// </summary>
        public override int SchemaVersion
        {
            get
            {
                return 53;
            }
        }

        /// <summary>
        /// The release date time.
        /// </summary>
        public override DateTime ReleaseDateTime
        {
            get
            {
                // Assigned on first read only.
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 7, 23);
                }
                return _ReleaseDateTime;
            }
        }

        /// <summary>
        /// Clone this instance.
        /// </summary>
        /// <returns>The clone.</returns>
        public IDatabaseUpdatePlugin Clone()
        {
            // Shallow clone that keeps the cached fields.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        /// <summary>
        /// Applies the update to the received connection
        /// </summary>
        /// <returns><c>true</c>, if update was applied to the connection, <c>false</c> otherwise.</returns>
        /// <param name="connection">Connection.</param>
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // Fails early without touching the database.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }
                // Must run before version 55, whose procedure inserts into this column. DEFAULT 0
                // fills existing rows so NOT NULL holds.
                var query = "ALTER  TABLE " + DatabaseUtils.GetDBTableName("MechanicalKeys") + "  ADD Pickmarked BIT NOT NULL DEFAULT 0;";

                // Waits so later versions see the new column.
                var result = DatabaseUtils.ExecuteNonQuery(connection, query);
                result.Wait();
                return result.Result;
            }
            catch (Exception)
            {
                // Any error, including a repeated run, is reported as false.
                return false;
            }
        }
    }
}
