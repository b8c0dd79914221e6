using System;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins
{
    /// <summary>
    /// Update52 fills PublicID1 of the cylinders with their ID
    /// </summary>
    public class Update00052 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                    // Same type name always gives the same identifier.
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
                return "Fill PublicID1 = ID Cylinders";
            }
        }

        /// <summary>
        /// The version of the schema to which the instance upgrade.
        /// </summary>
        public override int SchemaVersion
        {
            get
            {
                return 52;
            }
        }

        /// <summary>
        /// The release date time.
        /// </summary>
        public override DateTime ReleaseDateTime
        {
            get
            {
                // Set lazily on first read.
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 7, 22);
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
            // Shallow copy including the cached fields.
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
                // No update is attempted on a connection that is not ready.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }
                // Has no WHERE clause, so every row is overwritten, including values set after
                // version 46. For example, a cylinder with ID 17 gets PublicID1 17; PublicID2 and
                // PublicID3 keep their value, 0 from version 46.
                var query = "UPDATE " + DatabaseUtils.GetDBTableName("Cylinders") + " SET PublicID1 = ID;";

                // Waits for the update before reporting.
                var result = DatabaseUtils.ExecuteNonQuery(connection, query);
                result.Wait();
                return result.Result;
            }
            catch (Exception)
            {
                // Any exception is reported as false.
                return false;
            }
        }
    }
}
