using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._10900_11000
{
    /// <summary>
    /// Alters an existing procedure, so it needs the procedure to already exist when version 10901
    /// is applied.
    /// </summary>
    public class Update10901 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                    // Built from the type name, so this id stays stable only while the class keeps
                    // its namespace and name.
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
                return " ALTER PROCEDURE [cylinders].[GetCylinderSidesTypeAndACLIQ]  ";
            }
        }

        /// <summary>
        /// Get the schema version number provided by this update.
        /// </summary>
        public override int SchemaVersion
        {
            get
            {
                return 10901;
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
                    _ReleaseDateTime = new DateTime(2016, 5, 2);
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

                // ALTER replaces the whole procedure body, so every column it returns must be
                // listed here, not only the new ones.
                var dbCmd = @"  ALTER PROCEDURE [cylinders].[GetCylinderSidesTypeAndACLIQ] 
   @IDInstallation int,
    @IDSystem int,
    @IDCylinder int 
AS
BEGIN
   SET NOCOUNT ON;
   SELECT SideTypeA, SideTypeB, CLIQIdentityA_Group, CLIQIdentityA_ID, AccessesOffset, RecordVersion 
     FROM dbo.Cylinders 
    WHERE IDInstallation = @IDInstallation AND IDSystem = @IDSystem AND ID = @IDCylinder
END ;";

                var task = DatabaseUtils.ExecuteNonQuery(connection, dbCmd);
                // Waiting synchronously keeps this step from overlapping the next update.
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
