using System;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins
{
    /// <summary>
    /// Update51 fills the public IDs of the mechanical keys
    /// </summary>
    public class Update00051 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                    // Derived from the type name, so it is stable across runs.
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
                return "Fill PublicID1 = IDMechPos and PublicID = ID Mechanical Keys";
            }
        }

        /// <summary>
        /// The version of the schema to which the instance upgrade.
        /// </summary>
        public override int SchemaVersion
        {
            get
            {
                return 51;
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
            // Shallow clone of this step.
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
                // Returns false if the connection cannot run a command.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }
                // Every key row is rewritten. A key with IDMechanicalPosition 3 and ID 8 gets
                // PublicID1 3 and PublicID2 8; PublicID3 is left unchanged.
                var query = "UPDATE " + DatabaseUtils.GetDBTableName("MechanicalKeys") + " SET PublicID1 = IDMechanicalPosition, PublicID2 = ID;";

                // Blocks until the update completes.
                var result = DatabaseUtils.ExecuteNonQuery(connection, query);
                result.Wait();
                return result.Result;
            }
            catch (Exception)
            {
                // Failures are reported, not thrown.
                return false;
            }
        }
    }
}
