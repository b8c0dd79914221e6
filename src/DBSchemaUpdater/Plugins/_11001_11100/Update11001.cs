using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._11001_11100
{
    /// <summary>
    /// Adds the procedure that writes a key's group and id pair.
    /// </summary>
    public class Update11001 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                return "Create the stored proceudre [electronicKeys].[SetElectronicKeyCLIQIdentity]";
            }
        }

        /// <summary>
        /// Get the schema version number provided by this update.
        /// </summary>
        public override int SchemaVersion
        {
            get
            {
                return 11001;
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

                // Both identity fields are written in one UPDATE, so a key never holds a group
                // from one call and an id from another.
                var dbCmd = @"CREATE PROCEDURE [electronicKeys].[SetElectronicKeyCLIQIdentity]   
   @IDInstallation int,
   @IDSystem int,
   @IDKey int,
   @CLIQIdentity_Group int,
   @CLIQIdentity_ID int
AS
BEGIN
   SET NOCOUNT OFF;

   UPDATE ElectronicKeys SET 
        CLIQIdentity_Group = @CLIQIdentity_Group,  
      CLIQIdentity_ID = @CLIQIdentity_ID        
      WHERE 
         (IDInstallation = @IDInstallation) AND
         (IDSystem = @IDSystem) AND
         (ID = @IDKey)
   
END;";

                var task = DatabaseUtils.ExecuteNonQuery(connection, dbCmd);
                // The creation finishes before the next version starts.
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
