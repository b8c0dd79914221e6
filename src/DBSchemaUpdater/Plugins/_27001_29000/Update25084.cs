/*
 * Replaces the body of the cKeys.RestoreCKeyFromBackup stored procedure so that it inserts one
 * full CKeys row, CatalogNr included, built from its parameters. The class is a database update
 * plugin. ID, Description, SchemaVersion and ReleaseDateTime describe the update. ApplyUpdate runs
 * the single ALTER PROCEDURE batch on the given connection and reports success as a bool. The
 * explicit Applied and AppliedDateTime members pass straight through to the base class. CatalogNr
 * is the column that Update27006 adds, and this class carries the higher SchemaVersion of the two.
 */
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._27001_29000
{
    public class Update25084 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
#region Properties
        /// <summary>
        /// Caches the computed ID; default(Guid) marks it as not yet computed.
        /// </summary>
        private Guid _Guid;
        public override Guid ID
        {
            get { 
                // The ID is built on first read from a fixed namespace and
                // this.GetType().ToString(), the full type name. Renaming this class or moving it
                // to another namespace therefore changes what goes into the ID.
                if (_Guid == default(System.Guid))
                {
                    _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "ALTER PROCEDURE [cKeys].[RestoreCKeyFromBackup]";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 27008;
            }
        }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                // Same lazy pattern as ID: default(DateTime) means not yet set, so the constant is
                // assigned on the first read and returned from the field afterwards.
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2017, 07, 05);
                }
                return _ReleaseDateTime;
            }
        }

        #endregion

        /// <summary>
        /// MemberwiseClone makes a shallow copy, so the clone carries any ID and release date
        /// already cached in the fields, along with the base class's fields as they stand.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        #region Methods

        /// <summary>
        /// Returns true only when the connection check passes and the awaited command reports true.
        /// A failed check, a false result or any exception gives false, and no error detail is
        /// passed on.
        /// </summary>
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // When the connection is not ready, no SQL is sent at all.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

// Every parameter has a default, so a caller may pass only some of them and the rest are stored as
// those defaults; for example, an omitted @ID inserts 0. ID is written explicitly, so the restored
// row keeps the ID passed in. SET NOCOUNT OFF lets the row-count message reach whoever calls the
// procedure. ALTER PROCEDURE fails when the procedure does not already exist, and that failure
// ends in the catch below.
string sSQLCommand = @"ALTER PROCEDURE [cKeys].[RestoreCKeyFromBackup]
	@ID int =0,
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
    @ProgrammingInfo_Hardware_CompVersion int = 0,
    @ProgrammingInfo_Hardware_BoardDateStamp SmallDateTime = '1900-01-01 00:00:00',
    @ProgrammingInfo_Wafer_Sort SmallDateTime = '1900-01-01 00:00:00',
    @ProgrammingInfo_Wafer_Lot char(6) ='',
    @ProgrammingInfo_Wafer_Number int = 0,
    @ProgrammingInfo_Wafer_CoordinateX int = 0,
    @ProgrammingInfo_Wafer_CoordinateY int = 0,
    @ProgrammingInfo_Options_AA varbinary(8) = 0x0000000000000000,
    @ProgrammingInfo_Options_C varbinary(8) = 0x0000000000000000,
    @ProgrammingInfo_Firmware_DownloadedStatus tinyint = 1,
    @ProgrammingInfo_Firmware_BoardFCode tinyint = 0,
    @ProgrammingInfo_Firmware_BoardAACode tinyint = 0,  
    @ProgrammingInfo_Firmware_BoardFlavorCode int = 0,
    @ProgrammingInfo_Firmware_BoardMajorVersion tinyint = 0,
    @ProgrammingInfo_Firmware_BoardMinorVersion tinyint = 0,
    @ProgrammingInfo_Firmware_BoardStamp int = 0,
    @Active bit = 1,
    @RecordVersion int = 1,
    @ForCLIQConnect bit = 0,
    @CatalogNr varchar(50) = ''
AS     
BEGIN
    SET NOCOUNT OFF;

    INSERT INTO CKeys (IDInstallation, IDSystem, ID, Name, Marking, AlternativeMarking, Notes, CKeyType, Deleted,  
        CLIQIdentity_Group, CLIQIdentity_ID, Lockings, ProgrammingInfo_Mode, ProgrammingInfo_DateTime, ProgrammingInfo_SerialNumber,
        ProgrammingInfo_IDElectronicProductUsed, IDElectronicProductAssigned, ProgrammingInfo_Hardware_CompVersion, ProgrammingInfo_Hardware_BoardDateStamp,
        ProgrammingInfo_Wafer_Sort, ProgrammingInfo_Wafer_Lot, ProgrammingInfo_Wafer_Number, ProgrammingInfo_Wafer_CoordinateX, ProgrammingInfo_Wafer_CoordinateY,
        ProgrammingInfo_Options_AA, ProgrammingInfo_Options_C, ProgrammingInfo_Firmware_DownloadedStatus, ProgrammingInfo_Firmware_BoardFCode, ProgrammingInfo_Firmware_BoardAACode,  
        ProgrammingInfo_Firmware_BoardFlavorCode, ProgrammingInfo_Firmware_BoardMajorVersion, ProgrammingInfo_Firmware_BoardMinorVersion, ProgrammingInfo_Firmware_BoardStamp, Active, RecordVersion,
        ForCLIQConnect, CatalogNr)
	VALUES (@IDInstallation, @IDSystem, @ID, @Name, @Marking, @AlternativeMarking, @Notes, @CKeyType, @Deleted, 
        @CLIQIdentity_Group, @CLIQIdentity_ID, @Lockings, @ProgrammingInfo_Mode, @ProgrammingInfo_DateTime, @ProgrammingInfo_SerialNumber,
        @ProgrammingInfo_IDElectronicProductUsed, @IDElectronicProductAssigned, @ProgrammingInfo_Hardware_CompVersion, @ProgrammingInfo_Hardware_BoardDateStamp,
        @ProgrammingInfo_Wafer_Sort, @ProgrammingInfo_Wafer_Lot, @ProgrammingInfo_Wafer_Number, @ProgrammingInfo_Wafer_CoordinateX, @ProgrammingInfo_Wafer_CoordinateY,
        @ProgrammingInfo_Options_AA, @ProgrammingInfo_Options_C, @ProgrammingInfo_Firmware_DownloadedStatus, @ProgrammingInfo_Firmware_BoardFCode, @ProgrammingInfo_Firmware_BoardAACode,  
        @ProgrammingInfo_Firmware_BoardFlavorCode, @ProgrammingInfo_Firmware_BoardMajorVersion, @ProgrammingInfo_Firmware_BoardMinorVersion, @ProgrammingInfo_Firmware_BoardStamp, @Active, @RecordVersion,
        @ForCLIQConnect, @CatalogNr)

END;";

                var task = DatabaseUtils.ExecuteNonQuery(connection, sSQLCommand);
                // Wait blocks the calling thread until the command finishes. An exception from the
                // command surfaces here wrapped in an AggregateException and is caught below.
                task.Wait();
                return task.Result;
            }
            catch
            {
                // Catches everything, so a SQL error from the ALTER and a connection fault look
                // the same to the caller.
                return false;
            }

        }

        #endregion
        #region explicit methods
        /// <summary>
        /// The explicit interface properties only forward to the base class's Applied and
        /// AppliedDateTime. Reading or setting them through IDatabaseUpdatePlugin or through the
        /// base type therefore touches the same state.
        /// </summary>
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
        #endregion
    }
}
