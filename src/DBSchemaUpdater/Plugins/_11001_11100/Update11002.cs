using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._11001_11100
{
    /// <summary>
    /// Adds the procedure that stores the activation code for one system.
    /// </summary>
    public class Update11002 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                return "Create the stored proceudre [systems].[SetActivationCode]";
            }
        }

        /// <summary>
        /// Get the schema version number provided by this update.
        /// </summary>
        public override int SchemaVersion
        {
            get
            {
                return 11002;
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
                    _ReleaseDateTime = new DateTime(2016, 5, 30);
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

                // CREATE fails if the procedure already exists, so a rerun of this update returns
                // false.
                var dbCmd = @"CREATE PROCEDURE [systems].[SetActivationCode] 
    @IDInstallation int,
   @IDSystem int,
   @ActivationCode char(30)
AS
BEGIN
   SET NOCOUNT OFF;

   UPDATE dbo.Systems SET ActivationCodeRandomPart = @ActivationCode WHERE IdInstallation = @IDInstallation and ID = @IDSystem

   
END;";

                var task = DatabaseUtils.ExecuteNonQuery(connection, dbCmd);
                // Blocking keeps the updates ordered by version.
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
