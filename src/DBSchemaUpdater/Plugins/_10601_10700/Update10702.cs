/*
 * Schema step 10702 redefines the cKeys.CreateCKey stored procedure, which takes the next key ID
 * from a per-system counter and inserts a CKeys row. The class pairs that SQL with cached metadata
 * (identifier, description, version number, release date). It keeps the applied flag and time in
 * the base class through explicit interface members. ApplyUpdate refuses to act on a connection
 * that is not ready and waits synchronously for the command.
 */
namespace DBSchemaUpdater.Plugins._10601_10700
{
    using System;

    using DBSchemaUpdaterCommon;

    using Interfaces.Entities.AdminTool;

    using Utils.Misc;

    public class Update10702 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;

        private DateTime _ReleaseDateTime;

        bool IDatabaseUpdatePlugin.Applied
        {
            get
            {
                return base.Applied;
            }

            set
            {
                base.Applied = value;
            }
        }

        DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            get
            {
                return base.AppliedDateTime;
            }

            set
            {
                base.AppliedDateTime = value;
            }
        }

        /// <summary>
        /// Computed from the type's full name on first read and cached in _Guid, so every instance
        /// of this class passes the same input to GuidUtils.Create.
        /// </summary>
        public override Guid ID
        {
            get
            {
                if (this._Guid == default(Guid))
                {
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }

                return this._Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "  ALTER PROCEDURE [cKeys].[CreateCKey] ";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 10702;
            }
        }

        /// <summary>
        /// Built on first read and reused; default(DateTime) marks it unset.
        /// </summary>
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (this._ReleaseDateTime == default(DateTime))
                {
                    this._ReleaseDateTime = new DateTime(2016, 3, 9);
                }

                return this._ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            // Shallow copy: the cached ID and release date travel with the clone.
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                var isConnectionReady = DatabaseUtils.IsConnectionReadyForExecuteACommand(connection);
                if (!isConnectionReady)
                {
                    return false;
                }

                // ALTER needs the procedure to exist. @ProgrammingInfo_Hardware_CompVersion has no
                // default, so every call to the procedure must pass it. All other parameters fall
                // back to defaults, such as Lockings 16, ProgrammingInfo_Mode 1, Active 1 and
                // RecordVersion 1. The ID comes from SystemCounters.NextIDCKey, which is
                // incremented first and then read back minus one: a counter at 12 yields ID 12 and
                // leaves 13 for the next call. If no counter row matches, the new ID is NULL.
                // Deleted is taken from the caller here, with a default of 0.
                const string Command = @"ALTER PROCEDURE [cKeys].[CreateCKey]
    @IDInstallation int = 0,
   @IDSystem int = 0,
   @Name nvarchar(100) = '', 
    @Marking nchar(25) = '', 
    @AlternativeMarking nvarchar(25) = '',  
   @Notes nvarchar(max) = '',
   @CKeyType tinyint = 0,    
    @Deleted bit = 0,
    @CLIQIdentity_Group int = 0,
    @CLIQIdentity_ID int = 0,    
    @Lockings tinyint = 16,
    @ProgrammingInfo_Mode tinyint = 1,
    @ProgrammingInfo_DateTime DateTime2 = '1900-01-01 00:00:00',
    @ProgrammingInfo_SerialNumber int = 0,
    @ProgrammingInfo_IDElectronicProductUsed int = 0,
    @IDElectronicProductAssigned int = 0,
    @ProgrammingInfo_Hardware_CompVersion int,
    @ProgrammingInfo_Hardware_BoardDateStamp SmallDateTime = '1900-01-01 00:00:00',
    @ProgrammingInfo_Wafer_Sort SmallDateTime = '1900-01-01 00:00:00',
    @ProgrammingInfo_Wafer_Lot char(6) ='',
    @ProgrammingInfo_Wafer_Number int = 0,
    @ProgrammingInfo_Wafer_CoordinateX int = 0,
    @ProgrammingInfo_Wafer_CoordinateY int = 0,
    @ProgrammingInfo_Options_AA varbinary(8) = 0x00000000,
    @ProgrammingInfo_Options_C varbinary(8) = 0x00000000,
    @ProgrammingInfo_Firmware_DownloadedStatus tinyint = 1,
    @ProgrammingInfo_Firmware_BoardFCode tinyint = 0,
    @ProgrammingInfo_Firmware_BoardAACode tinyint = 0,  
    @ProgrammingInfo_Firmware_BoardFlavorCode int = 0,
    @ProgrammingInfo_Firmware_BoardMajorVersion tinyint = 0,
    @ProgrammingInfo_Firmware_BoardMinorVersion tinyint = 0,
    @ProgrammingInfo_Firmware_BoardStamp int = 0,
    @Active bit = 1,
    @RecordVersion int = 1
AS     
BEGIN
    SET NOCOUNT ON;

    DECLARE @NewCKeyID AS int = 0;

   UPDATE SystemCounters Set NextIDCKey = NextIDCKey + 1   WHERE IDSystem = @IDSystem AND IDInstallation = @IDInstallation
    SET @NewCKeyID = (SELECT NextIDCKey - 1 FROM SystemCounters WHERE IDSystem = @IDSystem AND IDInstallation = @IDInstallation)

    INSERT INTO CKeys (IDInstallation, IDSystem, ID, Name, Marking, AlternativeMarking, Notes, CKeyType, Deleted,  
        CLIQIdentity_Group, CLIQIdentity_ID, Lockings, ProgrammingInfo_Mode, ProgrammingInfo_DateTime, ProgrammingInfo_SerialNumber,
        ProgrammingInfo_IDElectronicProductUsed, IDElectronicProductAssigned, ProgrammingInfo_Hardware_CompVersion, ProgrammingInfo_Hardware_BoardDateStamp,
        ProgrammingInfo_Wafer_Sort, ProgrammingInfo_Wafer_Lot, ProgrammingInfo_Wafer_Number, ProgrammingInfo_Wafer_CoordinateX, ProgrammingInfo_Wafer_CoordinateY,
        ProgrammingInfo_Options_AA, ProgrammingInfo_Options_C, ProgrammingInfo_Firmware_DownloadedStatus, ProgrammingInfo_Firmware_BoardFCode, ProgrammingInfo_Firmware_BoardAACode,  
        ProgrammingInfo_Firmware_BoardFlavorCode, ProgrammingInfo_Firmware_BoardMajorVersion, ProgrammingInfo_Firmware_BoardMinorVersion, ProgrammingInfo_Firmware_BoardStamp, 
        Active, RecordVersion)
   VALUES (@IDInstallation, @IDSystem, @NewCKeyID, @Name, @Marking, @AlternativeMarking, @Notes, @CKeyType, @Deleted, 
        @CLIQIdentity_Group, @CLIQIdentity_ID, @Lockings, @ProgrammingInfo_Mode, @ProgrammingInfo_DateTime, @ProgrammingInfo_SerialNumber,
        @ProgrammingInfo_IDElectronicProductUsed, @IDElectronicProductAssigned, @ProgrammingInfo_Hardware_CompVersion, @ProgrammingInfo_Hardware_BoardDateStamp,
        @ProgrammingInfo_Wafer_Sort, @ProgrammingInfo_Wafer_Lot, @ProgrammingInfo_Wafer_Number, @ProgrammingInfo_Wafer_CoordinateX, @ProgrammingInfo_Wafer_CoordinateY,
        @ProgrammingInfo_Options_AA, @ProgrammingInfo_Options_C, @ProgrammingInfo_Firmware_DownloadedStatus, @ProgrammingInfo_Firmware_BoardFCode, @ProgrammingInfo_Firmware_BoardAACode,  
        @ProgrammingInfo_Firmware_BoardFlavorCode, @ProgrammingInfo_Firmware_BoardMajorVersion, @ProgrammingInfo_Firmware_BoardMinorVersion, @ProgrammingInfo_Firmware_BoardStamp, 
        @Active, @RecordVersion)

        SELECT * FROM CKeys WHERE (ID = @NewCKeyID) AND (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem)

END;";

                // The whole text runs as one batch, which ALTER PROCEDURE needs because it must be
                // the first statement in its batch. Only the definition is stored; the body runs
                // later, whenever the procedure is called.
                var executeNonQuery = DatabaseUtils.ExecuteNonQuery(connection, Command);
                executeNonQuery.Wait();
                // Result is read only after Wait, so it returns at once; its bool is the step's
                // success flag.
                return executeNonQuery.Result;
            }
            catch
            {
                // Every exception, including a faulted task rethrown by Wait, yields false instead
                // of propagating.
                return false;
            }
        }
    }
}
