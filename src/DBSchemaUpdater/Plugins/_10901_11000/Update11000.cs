using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._10901_11000
{
    /// <summary>
    /// Adds the procedure that hands out the next hardware UID for a key group.
    /// </summary>
    public class Update11000 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                return "Create the stored proceudre [keyGroups].[GetNextElectronicKeyHwUID]";
            }
        }

        /// <summary>
        /// Get the schema version number provided by this update.
        /// </summary>
        public override int SchemaVersion
        {
            get
            {
                return 11000;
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
                    _ReleaseDateTime = new DateTime(2016, 5, 27);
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

                var dbCmd = @"CREATE PROCEDURE [keyGroups].[GetNextElectronicKeyHwUID]
   @IDInstallation int,
   @IDSystem int,
   @IDKeyGroup int,
   @NewElectronicKeyHwUID int output
AS
BEGIN
   SET NOCOUNT ON;

   UPDATE keyGroups SET NextElectronicKeyHwUID = NextElectronicKeyHwUID + 1 WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (ID = @IDKeyGroup)
   SET @NewElectronicKeyHwUID = ( SELECT NextElectronicKeyHwUID - 1 FROM keyGroups WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (ID = @IDKeyGroup))
   
END;";

                var task = DatabaseUtils.ExecuteNonQuery(connection, dbCmd);
                // Waiting keeps this update from overlapping the next one.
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
