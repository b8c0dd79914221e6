/*
 * Defines a schema update step that redefines the stored procedure [aaKeys].[CreateNewAAKey]. The
 * procedure takes the next key ID from the CompanyCounters table, inserts a row into AAKeys with
 * RecordVersion set to 1, and returns the inserted row. The plugin caches a type-derived GUID and
 * a release date and reports SchemaVersion 10576. ApplyUpdate verifies the connection, then sends
 * the ALTER batch and waits for its boolean result.
 */
using System;
using System.Data.Common;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10501_10600
{
    public class Update10576 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        public Update10576() : base() { }
        private Guid _Guid = new Guid();
        /// <summary>
        /// On first read, the GUID is computed from this class's full type name and stored in
        /// _Guid. Later reads return the stored value.
        /// </summary>
        public override Guid ID { get { if (_Guid == default(Guid)) { _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString()); } return _Guid; } }
        public override string Description
        {
            get
            {
                return "ALTER PROCEDURE  [aaKeys].[CreateNewAAKey]  to add record version ;";
            }
        }
        public override int SchemaVersion
        {
            get
            {
                return 10576;
            }
        }

        private DateTime _ReleaseDateTime = new DateTime();
        public override DateTime ReleaseDateTime { get { if (_ReleaseDateTime == default(DateTime)) { _ReleaseDateTime = new DateTime(2015, 2, 8); } return _ReleaseDateTime; } }
        public IDatabaseUpdatePlugin Clone()
        {
            // The clone is shallow, so it shares whatever ID and release date have already been
            // cached.
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // If the connection is not ready, false is returned and no SQL is sent.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) { return false; }

                // ALTER only succeeds when CreateNewAAKey already exists. Every parameter has a
                // default, so callers may pass any subset; defaults such as ProgrammingInfo_Mode
                // 1, Lockings 16 and Active 1 are applied when a value is omitted.
                string query = @" ALTER PROCEDURE [aaKeys].[CreateNewAAKey]
    @AACompanyCode tinyint = 0,  
   @Name nvarchar(100) = '', 
    @Marking nchar(25) = '', 
    @AlternativeMarking nvarchar(25) = '', 
   @Notes nvarchar(max) = '',
   @KeyType tinyint = 0,
    @KeyMode tinyint = 0,    
    @Deleted bit = 0,
    @CLIQIdentity_Group int = 0,
    @CLIQIdentity_ID int = 0,    
    @ProgrammingInfo_Mode tinyint = 1,
    @ProgrammingInfo_DateTime DateTime2 = '1900-01-01 00:00:00',
    @ProgrammingInfo_SerialNumber int = 0,
    @ProgrammingInfo_IDElectronicProductUsed int = 0,
    @IDElectronicProductAssigned int = 0,
    @IDInstallation int = 0,
    @ProgrammingInfo_Hardware_CompVersion int = 0,
    @ProgrammingInfo_Hardware_BoardDateStamp SmallDateTime = '1900-01-01 00:00:00',
    @ProgrammingInfo_Wafer_Sort SmallDateTime = '1900-01-01 00:00:00',
    @ProgrammingInfo_Wafer_Lot char(6) = '',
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
    @Lockings tinyint = 16,
    @Active bit = 1,
    @IDUser int = 0
AS     
BEGIN
    SET NOCOUNT OFF;

    DECLARE @NewAAKeyID AS int = 0;

    UPDATE CompanyCounters Set @NewAAKeyID = NextIDAAKey = NextIDAAKey + 1   
    SET @NewAAKeyID = @NewAAKeyID - 1

    INSERT INTO AAKeys (ID, AACompanyCode, Name, Marking, AlternativeMarking, Notes, KeyType, KeyMode, Deleted,  
        CLIQIdentity_Group, CLIQIdentity_ID, ProgrammingInfo_Mode, ProgrammingInfo_DateTime, ProgrammingInfo_SerialNumber,
        ProgrammingInfo_IDElectronicProductUsed, IDElectronicProductAssigned, IDInstallation, ProgrammingInfo_Hardware_CompVersion, ProgrammingInfo_Hardware_BoardDateStamp,
        ProgrammingInfo_Wafer_Sort, ProgrammingInfo_Wafer_Lot, ProgrammingInfo_Wafer_Number, ProgrammingInfo_Wafer_CoordinateX, ProgrammingInfo_Wafer_CoordinateY,
        ProgrammingInfo_Options_AA, ProgrammingInfo_Options_C, ProgrammingInfo_Firmware_DownloadedStatus, ProgrammingInfo_Firmware_BoardFCode, ProgrammingInfo_Firmware_BoardAACode,  
        ProgrammingInfo_Firmware_BoardFlavorCode, ProgrammingInfo_Firmware_BoardMajorVersion, ProgrammingInfo_Firmware_BoardMinorVersion, ProgrammingInfo_Firmware_BoardStamp, 
        Lockings, Active, IDUser, RecordVersion)
   VALUES (@NewAAKeyID, @AACompanyCode, @Name, @Marking, @AlternativeMarking, @Notes, @KeyType, @KeyMode, @Deleted,  
        @CLIQIdentity_Group, @CLIQIdentity_ID, @ProgrammingInfo_Mode, @ProgrammingInfo_DateTime, @ProgrammingInfo_SerialNumber,
        @ProgrammingInfo_IDElectronicProductUsed, @IDElectronicProductAssigned, @IDInstallation, @ProgrammingInfo_Hardware_CompVersion, @ProgrammingInfo_Hardware_BoardDateStamp,
        @ProgrammingInfo_Wafer_Sort, @ProgrammingInfo_Wafer_Lot, @ProgrammingInfo_Wafer_Number, @ProgrammingInfo_Wafer_CoordinateX, @ProgrammingInfo_Wafer_CoordinateY,
        @ProgrammingInfo_Options_AA, @ProgrammingInfo_Options_C, @ProgrammingInfo_Firmware_DownloadedStatus, @ProgrammingInfo_Firmware_BoardFCode, @ProgrammingInfo_Firmware_BoardAACode,  
        @ProgrammingInfo_Firmware_BoardFlavorCode, @ProgrammingInfo_Firmware_BoardMajorVersion, @ProgrammingInfo_Firmware_BoardMinorVersion, @ProgrammingInfo_Firmware_BoardStamp, 
        @Lockings, @Active, @IDUser, 1)

        SELECT * FROM AAKeys WHERE (IDInstallation = @IDInstallation) AND (ID = @NewAAKeyID)

END  ; ";
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, query);
                // Waiting makes ApplyUpdate synchronous. A fault in the task is rethrown by Wait
                // and handled by the catch, which returns false.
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
