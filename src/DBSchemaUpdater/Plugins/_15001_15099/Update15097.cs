namespace DBSchemaUpdater.Plugins._15001_15099
{
    using System;

    using DBSchemaUpdater.Utils;
    using DBSchemaUpdater.Utils.Misc;

    using DBSchemaUpdaterCommon;

    using Interfaces.Entities.AdminTool;

    /// <summary>
    /// The update 15097.
    /// </summary>
    public class Update15097 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                // The ID is computed on first read and cached. It is derived from the type name,
                // so it stays the same for this class across runs; renaming or moving the class
                // changes it.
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
                // This text only describes the step; the procedure actually created is the one in
                // ApplyUpdate.
                return @"CREATE PROCEDURE [backupRequests].[SetRestoringSystemInformation] ";
            }
        }

        /// <summary>
        /// Gets the schema version.
        /// </summary>
        public override int SchemaVersion
        {
            get
            {
                // This value sets this step's place in the update sequence. It comes right after
                // 15096, which creates the matching Get procedure.
                return 15097;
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
                    // The release date is fixed and set once on first read; a zero DateTime is
                    // treated as not yet set.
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
            // A shallow copy, so the clone keeps the ID and release date already cached on this
            // instance.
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
                // If the connection cannot run a command, the step reports not applied and no SQL
                // is sent.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // Every parameter has a default, so a call that omits CYMENEX updates only rows whose
                // CYMENEX equals the empty string. The UPDATE has no RequestType filter, so every
                // request row with that CYMENEX is overwritten. CREATE PROCEDURE fails if the
                // procedure already exists, and the step then returns false.
                const string CmdText = @"CREATE PROCEDURE [backupRequests].[SetRestoringSystemInformation]
    @CYMENEX char(15) = '',
    @SectionsToRestore int = 0,
    @RestoredSections int = 0,
    @NextSectionToRestoreID int = 0
    
AS    
BEGIN
    SET NOCOUNT OFF;

    UPDATE dbo.BackupRequests SET SectionsToRestore = @SectionsToRestore, RestoredSections = @RestoredSections, NextSectionToRestoreID = @NextSectionToRestoreID WHERE (CYMENEX = @CYMENEX) 
   END;";


                var task = DatabaseUtils.ExecuteNonQuery(connection, CmdText);
                // Blocks until the command finishes so that the result below is final.
                task.Wait();

                return task.Result;
            }
            catch
            {
                // Any exception, including a failure inside the awaited task, is reported as not
                // applied rather than thrown.
                return false;
            }
        }
    }
}
