/*
 * Defines the schema update step that redefines bootloaders.RestoreBootloaderFromBackup so that
 * several optional parameters carry default values; the procedure inserts one Bootloaders row from
 * its parameters. The ID and release date are computed on first read and cached in fields.
 * ApplyUpdate checks the connection, runs the ALTER, and returns whether it succeeded, with any
 * exception turned into false.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using Types;
using Optional;

namespace DBSchemaUpdater.Plugins._27001_29000
{
    public class Update27023 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        
        public override Guid ID
        {
            get
            {
                // Guid.Empty is the not-yet-computed marker, so the ID is built from the type name
                // only on the first read.
                if (this._Guid == default(Guid))
                {
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return this._Guid;
            }
        }

        public override string Description
        {
            get { return "ALTER PROCEDURE bootloaders.RestoreBootloaderFromBackup setting default parameters value"; }
        }

        public override int SchemaVersion
        {
            get { return 27023; }
        }

        private DateTime _ReleaseDateTime ;
        
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (this._ReleaseDateTime == default(DateTime))
                {
                    this._ReleaseDateTime =  new DateTime(2017, 09, 28);
                }
                return this._ReleaseDateTime;
            }
        }

        /// <summary>
        /// MemberwiseClone makes a shallow copy that keeps any ID and release date already
        /// computed.
        /// </summary>
        public new IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin) MemberwiseClone();
        }
        
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // A connection that is not ready yields false before any SQL is sent.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

            
                // ALTER works only on a procedure that already exists. In the new definition
                // @Name, @Notes, @Filename and @Guid default to null, and @BinarySize and
                // @RecordVersion default to 0. Callers must still pass every other parameter. A
                // null or omitted @Guid is replaced by a newid() value before the insert, and SET
                // NOCOUNT OFF lets the insert's row count reach the caller.
                string sql = @"ALTER PROCEDURE [bootloaders].[RestoreBootloaderFromBackup]
    @IDInstallation int,
	@ID int,
	@Name nvarchar(50) = null, 
	@Notes nvarchar(max) = null,
	@BootloaderType tinyint,    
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
    @AACompanyCode tinyint,
    @BinarySize int = 0,
    @RecordVersion int = 0,
    @Guid uniqueidentifier = null

AS     
BEGIN
    SET NOCOUNT OFF;

    DECLARE @MyGUID uniqueidentifier
	SET @MyGUID = newid()
	IF (@GUID IS NULL)
		SET @GUID =  @MyGUID

    INSERT INTO Bootloaders (IDInstallation, ID, BootloaderType, Name, Notes, Filename, Deleted, Active, Assigned, CreationInfo_Mode, CreationInfo_Username, CreationInfo_DateTime, Version_Major, Version_Minor, Version_Stamp,AACompanyCode, BinarySize, RecordVersion, Guid)
    VALUES (@IDInstallation, @ID, @BootloaderType, @Name, @Notes, @Filename, @Deleted, @Active, @Assigned, @CreationInfo_Mode, @CreationInfo_Username, @CreationInfo_DateTime, @Version_Major, @Version_Minor, @Version_Stamp,@AACompanyCode, @BinarySize, @RecordVersion, @Guid)
END;";
                
                var result = DatabaseUtils.ExecuteNonQuery(connection, sql);

                result.Wait();

                // Result is true only if the command reported success. A false here and a caught
                // exception look the same to the caller.
                return result.Result;
            }
            catch
            {
                return false;
            }
        }
    }
}
