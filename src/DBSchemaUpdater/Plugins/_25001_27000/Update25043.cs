/*
 * Replaces the body of firmwares.RestoreFirmwareFromBackup with a version that also writes
 * Features_ForCLIQConnectKeys into the Firmwares table. The plugin follows the updater's usual
 * shape: a cached identity and release date, a version number, and an ApplyUpdate that gates on
 * the connection and runs the ALTER PROCEDURE synchronously. The procedure inserts exactly one
 * Firmwares row from its parameters.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._25001_27000
{
    public class Update25043 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// The value is filled on first read of ID. A zero Guid counts as unset.
        /// </summary>
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "ALTER PROCEDURE [firmwares].[RestoreFirmwareFromBackup] to add Features_ForCLIQConnectKeys field";
            }
        }

        private DateTime _ReleaseDateTime;
        public override int SchemaVersion
        {
            get
            {
                return 25043;
            }
        }
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2017, 3, 06);
                }
                return _ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // Returns false early, without sending the ALTER, when the connection is not
                // ready.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }
                // ALTER PROCEDURE needs the procedure to exist already. Because Firmwares exists,
                // SQL Server checks the inserted column names, including
                // Features_ForCLIQConnectKeys, at this point. The new parameter has no default, so
                // every caller must now pass it, even though it follows parameters that do have
                // defaults. A null @Guid is replaced by a fresh newid(), which is generated on
                // every call but only used in that case. The INSERT column list and the VALUES
                // list are matched by position, so both must change together.
                string LSQLStatement = @"ALTER PROCEDURE [firmwares].[RestoreFirmwareFromBackup]
   @IDInstallation int,
	@ID int,
	@Name nvarchar(50), 
	@Notes nvarchar(max),
    @ASICType tinyint,    
	@FirmwareType tinyint,    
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
END;

";
                var result = DatabaseUtils.ExecuteNonQuery(connection, LSQLStatement);
                // Blocks until the server has compiled and stored the new procedure text.
                result.Wait();
                return result.Result;
            }
            catch
            {
                // Errors from a failed ALTER, such as a missing column, end here as false.
                return false;
            }
        }
    }
}
