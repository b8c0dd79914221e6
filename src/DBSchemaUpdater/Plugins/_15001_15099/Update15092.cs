/*
 * Adds schema step 15092, which creates a stored procedure that inserts one Downloaders row from
 * values passed in as parameters, its ID and Guid included. The ID and ReleaseDateTime getters
 * fill their backing fields on the first read and return the stored value after that. ApplyUpdate
 * first asks DatabaseUtils whether the connection can take a command. It then runs the CREATE
 * PROCEDURE text, blocks until it finishes and returns its result, turning any exception into
 * false.
 */
namespace DBSchemaUpdater.Plugins._15001_15099
{
    using System;

    using DBSchemaUpdater.Utils;
    using DBSchemaUpdater.Utils.Misc;

    using DBSchemaUpdaterCommon;

    using Interfaces.Entities.AdminTool;

    /// <summary>
    /// The update 15092.
    /// </summary>
    public class Update15092 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// The _guid.
        /// </summary>
        private Guid _Guid;

        /// <summary>
        /// The _release date time.
        /// </summary>
        private DateTime _ReleaseDateTime;

        /// <summary>
        /// Gets the unique plugin ID, which contains the information about the release
        /// </summary>
        public override Guid ID
        {
            get
            {
                // The empty Guid marks the field as not yet filled. The value is built from the
                // DNS namespace and the full type name, so renaming or moving the class changes
                // its input.
                if (this._Guid == default(Guid))
                {
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }

                return this._Guid;
            }
        }

        /// <summary>
        /// Gets the description.
        /// </summary>
        public override string Description
        {
            get
            {
                return @"CREATE STORE PROCEDURE [downloaders].[RestoreDownloaderFromBackup]";
            }
        }

        /// <summary>
        /// Gets the schema version.
        /// </summary>
        public override int SchemaVersion
        {
            get
            {
                return 15092;
            }
        }

        /// <summary>
        /// Gets the release date time.
        /// </summary>
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (this._ReleaseDateTime == default(DateTime))
                {
                    this._ReleaseDateTime = new DateTime(2016, 10, 11);
                }

                return this._ReleaseDateTime;
            }
        }

        /// <summary>
        /// Makes a copy of the plugin
        /// </summary>
        /// <returns>
        /// The clone.
        /// </returns>
        public IDatabaseUpdatePlugin Clone()
        {
            // MemberwiseClone makes a shallow copy, so any ID or release date already cached goes
            // into the clone as it is.
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        /// <summary>
        /// Applies the schema update.
        /// </summary>
        /// <param name="connection">
        /// The connection.
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // When the connection is not ready, nothing is sent and the step reports failure
                // instead of throwing.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // Only BinarySize and RecordVersion default to 0, so SQL Server rejects a call
                // that leaves out any other parameter. The column list puts DownloaderType before
                // Name, and VALUES follows the column list, so a new column must go into both
                // lists at the same position. SQL Server refuses CREATE PROCEDURE for a name that
                // already exists.
                const string CmdText = @"CREATE PROCEDURE [downloaders].[RestoreDownloaderFromBackup]
    @IDInstallation int,
   @ID int,
   @Name nvarchar(50), 
   @Notes nvarchar(max),
   @DownloaderType tinyint,    
    @Deleted bit,
    @Active bit,    
    @Assigned bit,
    @Filename nvarchar(30),
    @CreationInfo_Mode tinyint,
    @CreationInfo_Username nvarchar(50),
    @CreationInfo_DateTime smalldatetime,
    @Version_Major int,
    @Version_Minor int,
    @Version_Stamp int,
    @AACompanyCode tinyint,
    @BinarySize int = 0,
    @RecordVersion int = 0,
    @Guid uniqueidentifier

AS     
BEGIN
    SET NOCOUNT OFF;
    INSERT INTO Downloaders (IDInstallation, ID, DownloaderType, Name, Notes, Filename, Deleted, Active, Assigned, CreationInfo_Mode, CreationInfo_Username, CreationInfo_DateTime, 
                    Version_Major, Version_Minor, Version_Stamp,AACompanyCode, BinarySize, RecordVersion, Guid)
    VALUES (@IDInstallation, @ID, @DownloaderType, @Name, @Notes, @Filename, @Deleted, @Active, @Assigned, @CreationInfo_Mode, @CreationInfo_Username, @CreationInfo_DateTime, 
                @Version_Major, @Version_Minor, @Version_Stamp,@AACompanyCode, @BinarySize, @RecordVersion, @Guid)
END;";


                var task = DatabaseUtils.ExecuteNonQuery(connection, CmdText);
                // Wait blocks the caller until the command ends. A faulted task throws here, and
                // the catch below handles it.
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
