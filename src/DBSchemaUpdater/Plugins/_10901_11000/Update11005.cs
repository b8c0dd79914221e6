using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._10901_11000
{
    /// <summary>
    /// Adds two environment fields to the Configuration table.
    /// </summary>
    public class Update11005 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        Guid _Guid;
        DateTime _ReleaseDateTime;

        /// <summary>
        /// Get the unique identifier for this update.
        /// </summary>
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }

                return _Guid;
            }
        }

        /// <summary>
        /// Get the desccription of this upate.
        /// </summary>
        public override string Description
        {
            get
            {
                return "Alter table [Configuration] to add DCSDeploymentEnvironmentURL and DCSDeploymentEnvironmentDescription fields";
            }
        }

        /// <summary>
        /// Get the schema version number provided by this update.
        /// </summary>
        public override int SchemaVersion
        {
            get
            {
                return 11005;
            }
        }

        /// <summary>
        /// Get the date and time when the update was created.
        /// </summary>
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2016, 5, 31);
                }

                return _ReleaseDateTime;
            }
        }

        /// <summary>
        /// Performs a clone of this object with a memberwise copy.
        /// </summary>
        /// <returns>
        /// A cloned IDatabaseUpdatePlugin interface object.
        /// </returns>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        /// <summary>
        /// Apply this database update with the provided database connection.
        /// </summary>
        /// <param name="connection">
        /// The database connection to use with this update.
        /// </param>
        /// <returns>
        /// A bool object indicating the success or failure of this function.
        /// </returns>
        public override bool ApplyUpdate(object connection)
        {
            //  The minimum requirement to do an update is to have a valid database connection.
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // NOT NULL columns added to a table with existing rows need a default, so the
                // empty-string defaults fill existing rows and let the ALTER succeed.
                var dbCmd = "ALTER TABLE Configuration ADD DCSDeploymentEnvironmentURL nvarchar(200) not null DEFAULT '', DCSDeploymentEnvironmentDescription nvarchar(100) not null DEFAULT '';";

                var task = DatabaseUtils.ExecuteNonQuery(connection, dbCmd);
                // The block keeps this update from running alongside the next.
                task.Wait();

                return task.Result;
            }
            catch
            {
                return false;
            }
        }

    }
}
