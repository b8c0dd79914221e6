namespace DBSchemaUpdater.Plugins._15001_15099
{
    using System;

    using DBSchemaUpdater.Utils;
    using DBSchemaUpdater.Utils.Misc;

    using DBSchemaUpdaterCommon;

    using Interfaces.Entities.AdminTool;

    /// <summary>
    /// The update 15091.
    /// </summary>
    public class Update15091 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                // Cached on first read and derived from the type name.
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
                // The description text differs from the schema name in the SQL below; the SQL is
                // what takes effect.
                return @"CREATE STORE PROCEDURE [installation].[RestoreInstallationFromBackup]";
            }
        }

        /// <summary>
        /// Gets the schema version.
        /// </summary>
        public override int SchemaVersion
        {
            get
            {
                // Sequenced before the firmware, downloader and product restores, whose rows carry
                // an IDInstallation.
                return 15091;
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
                    // Set once on first read; the zero DateTime means unset.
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
            // A shallow copy sharing the cached fields.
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
                // Returns false without SQL when the connection is not ready.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // The value inserted into the Functionality column comes from @InstallationRights,
                // and @Functionality is not used in the body. InstallationRights and Guid have no
                // defaults and must be passed. The ID column receives @InstallationID, so the
                // backed-up key is kept. If the procedure already exists or a column is missing,
                // the step returns false.
                const string CmdText = @"CREATE PROCEDURE [installations].[RestoreInstallationFromBackup]
    @InstallationID int = 0,
   @Name nchar(100) = null,
   @Notes nvarchar(MAX) = null,
   @InstallationType tinyint = 0,
    @AACompanyCode tinyint = 0,
    @IDReseller int = 0,
    @Active bit = 0,
    @InstallationRights varbinary(2000),
    @Functionality varbinary(2000) = null,
    @IsMaster bit = 0,
    @RecordVersion int = 0,
    @RKeyHWGroup int = 0,
    @Guid uniqueidentifier

AS
BEGIN
   SET NOCOUNT OFF;
   
    INSERT INTO dbo.Installations (ID, Name, Notes, InstallationType, AACompanyCode, IsMaster, IDReseller, Active, Functionality, RKeyHWGroup, RecordVersion, Guid) 
   VALUES (@InstallationID, @Name, @Notes, @InstallationType, @AACompanyCode, @IsMaster, @IDReseller, @Active, @InstallationRights, @RKeyHWGroup, @RecordVersion, @Guid)                              

END;";


                var task = DatabaseUtils.ExecuteNonQuery(connection, CmdText);
                // Waits for the command before reading the result.
                task.Wait();

                return task.Result;
            }
            catch
            {
                // Any exception becomes false.
                return false;
            }
        }
    }
}
