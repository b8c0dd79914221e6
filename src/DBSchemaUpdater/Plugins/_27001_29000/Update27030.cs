/*
 * Issues the same ALTER of [mechanicalPositions].[RestoreMechanicalPositionFromBackup] as the
 * schema version 27029 plugin. It gives every parameter a default, so a call with any subset of
 * them inserts one row into dbo.MechanicalPositions. The statement text matches Update27029
 * exactly, so applying it after that update leaves the procedure's behaviour as it was.
 * ApplyUpdate runs it synchronously and returns false on a failed connection check or any
 * exception.
 */
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.Diagnostics.CodeAnalysis;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._27001_29000
{
    public class Update27030 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// Cache for ID, empty until the first read.
        /// </summary>
        private Guid _Guid;
        private DateTime _ReleaseDateTime;
        /// <summary>
        ///  Gets an updater plugin Unique ID to prevent duplicities.
        /// </summary>
        public override Guid ID
        {
            get
            {
                // Computed from the full type name on first read, then returned unchanged.
                if (_Guid == default(Guid))
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());

                return _Guid;
            }

        }
        /// <summary>
        /// Gets plugin description
        /// </summary>
        public override string Description => "ALTER PROCEDURE [mechanicalPositions].[RestoreMechanicalPositionFromBackup] setting default parameters value ";

        /// <summary>
        /// Provides database schema version to which must be applied this change
        /// </summary>
        public override int SchemaVersion => 27030;

        /// <summary>
        /// Gets the plugin implementation date
        /// </summary>
        public override DateTime ReleaseDateTime => _ReleaseDateTime == default(DateTime) ? (_ReleaseDateTime = new DateTime(2017, 9, 29)) : _ReleaseDateTime;


        #region Public Methods


        /// <summary>
        /// Shallow copy that keeps any ID and release date already cached.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        #endregion

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // Nothing is sent when the connection check fails.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // Omitted numeric and bit arguments become 0 and omitted strings become null in
                // the inserted row.
                var query = @"ALTER PROCEDURE [mechanicalPositions].[RestoreMechanicalPositionFromBackup]
    @IDInstallation int = 0,
	@IDSystem int = 0,
	@ID int = 0,
    @Name nvarchar (50) = null,
    @Marking nvarchar (25) = null,
    @AlternativeMarking nvarchar (25) = null,
    @HasMechanicalKeys bit = 0,
    @Notes nvarchar(max) = null,
    @CreationPlace tinyint = 0,
    @Deleted bit = 0,
    @HasKeyGroups bit = 0,
    @Lockings int = 0,
    @IDAux int = 0,
    @NextMechanicalKeyMarking int = 0,
    @RecordVersion int = 0
AS
BEGIN
	SET NOCOUNT OFF;
	INSERT INTO dbo.MechanicalPositions 
            (IDInstallation, IDSystem, ID, Name, Marking, AlternativeMarking, HasMechanicalKeys, Notes, CreationPlace, Deleted,
            HasKeyGroups, Lockings, IDAux, NextMechanicalKeyMarking, RecordVersion)
	VALUES 
            (@IDInstallation, @IDSystem, @ID, @Name, @Marking, @AlternativeMarking, @HasMechanicalKeys, @Notes, @CreationPlace, @Deleted,
            @HasKeyGroups, @Lockings, @IDAux, @NextMechanicalKeyMarking, @RecordVersion);
END;";

                // Waiting on the task makes the result reflect the finished ALTER.
                var result = DatabaseUtils.ExecuteNonQuery(connection, query);
                result.Wait();

                return result.Result;
            }
            catch
            {
                // Any failure, including one surfaced by Wait, is reported as false.
                return false;
            }
        }
    }
}
