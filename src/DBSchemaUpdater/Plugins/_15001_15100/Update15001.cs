using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._15001_15100
{
    /// <summary>
    /// Each update is one plugin identified by its SchemaVersion; this one adds the BackupRequests
    /// table at version 15001.
    /// </summary>
    public class Update15001 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                // The default Guid marks "not yet computed", so the id is built on first read and
                // cached afterwards.
                if (_Guid == default(Guid))
                {
                    // The id is derived from the type's full name, so it stays the same across
                    // runs and changes if the class is renamed or moved to another namespace.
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
                return "Create the table BackupRequests";
            }
        }

        /// <summary>
        /// Get the schema version number provided by this update.
        /// </summary>
        public override int SchemaVersion
        {
            get
            {
                return 15001;
            }
        }

        /// <summary>
        /// Get the date and time when the update was created.
        /// </summary>
        public override DateTime ReleaseDateTime
        {
            get
            {
                // The default DateTime marks "not yet set", so the release date is created once on
                // first read.
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2016, 9, 23);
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
            // MemberwiseClone copies the cached id and date fields along with everything else, so
            // a clone never recomputes them.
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


                // Without a connection ready to run a command, the update reports failure without
                // sending any SQL.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // ResultCode and CYMENEX carry defaults, so inserts may omit them; ProcessedDateTime
                // is the only nullable column.
                var dbCmd = @"CREATE TABLE [dbo].[BackupRequests](
   [BackupRequestID] [int] IDENTITY(1,1) NOT NULL,
   [SystemIDInstallation] [int] NOT NULL,
   [SystemID] [int] NOT NULL,
   [RequestDateTime] [datetime2](3) NOT NULL,
   [UserIDInstallation] [int] NOT NULL,
   [UserID] [int] NOT NULL,
   [Status] [tinyint] NOT NULL,
   [ProcessedDateTime] [datetime2](3) NULL,
   [ResultCode] [int] NOT NULL DEFAULT ((0)),
   [CYMENEX] [char](15) NOT NULL DEFAULT (''),
    [Username] nchar(50) Not Null
);";

                var task = DatabaseUtils.ExecuteNonQuery(connection, dbCmd);
                // Blocking here keeps updates strictly sequential, so the next schema version
                // never runs before this one finishes.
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
