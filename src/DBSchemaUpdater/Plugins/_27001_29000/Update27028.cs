/*
 * Redefines the stored procedure [firmwares].[RestoreFirmwareFromBackup] so that one call inserts
 * one Firmwares row, with some parameters made optional. The plugin's identity and release date
 * are computed on first read and then cached. ApplyUpdate sends a single ALTER PROCEDURE batch
 * over the given connection and blocks until it finishes. It reports success as a bool rather than
 * throwing.
 */
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.Diagnostics.CodeAnalysis;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._27001_29000
{
    public class Update27028 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// Cache for ID. It stays at the empty Guid until ID is first read.
        /// </summary>
        private Guid _Guid;
        /// <summary>
        /// Cache for ReleaseDateTime, filled on its first read in the same way.
        /// </summary>
        private DateTime _ReleaseDateTime;
        /// <summary>
        ///  Gets an updater plugin Unique ID to prevent duplicities.
        /// </summary>
        public override Guid ID
        {
            get
            {
                // The ID is computed once from the full type name. Later reads on this instance,
                // and on clones made after the first read, return the same value.
                if (_Guid == default(Guid))
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());

                return _Guid;
            }

        }
        /// <summary>
        /// Gets plugin description
        /// </summary>
        public override string Description => "ALTER PROCEDURE [firmwares].[RestoreFirmwareFromBackup] setting default parameters value ";

        /// <summary>
        /// Provides database schema version to which must be applied this change
        /// </summary>
        public override int SchemaVersion => 27028;

        /// <summary>
        /// Gets the plugin implementation date
        /// </summary>
        public override DateTime ReleaseDateTime => _ReleaseDateTime == default(DateTime) ? (_ReleaseDateTime = new DateTime(2017, 9, 29)) : _ReleaseDateTime;


        #region Public Methods


        /// <summary>
        /// MemberwiseClone makes a shallow copy, so the clone starts with whatever ID and release
        /// date this instance has already cached.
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
                // When the connection check fails, nothing is sent and the update reports false.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // ALTER needs the procedure to exist already. Name, Notes, Filename and Guid
                // default to null, and RecordVersion defaults to 0. Every other parameter,
                // including the trailing @Features_ForCLIQConnectKeys, has no default and must be
                // supplied. A null @Guid is replaced by a fresh newid() before the insert.
                var query = @"ALTER PROCEDURE [firmwares].[RestoreFirmwareFromBackup]
   @IDInstallation int,
	@ID int,
	@Name nvarchar(50) = null, 
	@Notes nvarchar(max) = null,
    @ASICType tinyint,    
	@FirmwareType tinyint,    
    @Deleted bit,
    @Active bit,    
    @Assigned bit,
    @Filename nvarchar(30) = null,
    @CreationInfo_Mode tinyint,
    @CreationInfo_Username nvarchar(50),
    @CreationInfo_DateTime smalldatetime,
    @Version_Major int,
    @Version_Minor int,
    @Version_Stamp int,
    @Features_SupportRemotePDAlternativeFCodes bit,
    @Features_Unreleased bit,
    @Features_SupportCLIQGO bit,
    @Features_RemotePDOptions tinyint,
    @AACompanyCode tinyint,
    @BinarySize int,
    @RecordVersion int = 0,
    @Guid uniqueidentifier = null,
	@Features_ForCLIQConnectKeys bit
AS     
BEGIN
    SET NOCOUNT OFF;

    DECLARE @MyGUID uniqueidentifier
	SET @MyGUID = newid()
	IF (@GUID IS NULL)
		SET @GUID =  @MyGUID

    INSERT INTO Firmwares (IDInstallation, ID, ASICType, FirmwareType, Name, Notes, Filename, Deleted, Active, Assigned, CreationInfo_Mode, CreationInfo_Username, 
CreationInfo_DateTime, Version_Major, Version_Minor, Version_Stamp, Features_SupportRemotePDAlternativeFCodes, Features_Unreleased, Features_SupportCLIQGO, Features_RemotePDOptions,AACompanyCode, BinarySize, RecordVersion, Guid, Features_ForCLIQConnectKeys)
    VALUES (@IDInstallation, @ID, @ASICType, @FirmwareType, @Name, @Notes, @Filename, @Deleted, @Active, @Assigned, @CreationInfo_Mode, @CreationInfo_Username, 
@CreationInfo_DateTime, @Version_Major, @Version_Minor, @Version_Stamp, @Features_SupportRemotePDAlternativeFCodes, @Features_Unreleased,  @Features_SupportCLIQGO, @Features_RemotePDOptions,@AACompanyCode, @BinarySize, @RecordVersion, @Guid, @Features_ForCLIQConnectKeys);
END;";

                // ExecuteNonQuery returns a task whose bool is the outcome. Wait blocks so the
                // ALTER is finished before ApplyUpdate returns.
                var result = DatabaseUtils.ExecuteNonQuery(connection, query);
                result.Wait();

                return result.Result;
            }
            catch
            {
                // Any exception, including one raised through the task during Wait, becomes false
                // instead of reaching the caller.
                return false;
            }
        }
    }
}
