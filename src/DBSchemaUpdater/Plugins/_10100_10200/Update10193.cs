/*
 * Redefines the stored procedure cKeys.UpdateCKeyByID so that it overwrites a CKeys row without
 * touching Pickmarked or the PublicID columns. Update10186 drops those columns from CKeys.
 * ApplyUpdate sends the ALTER PROCEDURE text as one command on the given connection and waits for
 * it. It returns the command's Boolean result, or false if anything throws along the way.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;


namespace DBSchemaUpdater.Plugins._10100_10200
{
    public class Update10193 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// Computed on the first read of ID and kept; the default value marks "not yet computed".
        /// </summary>
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "Edit Stored Procedure [ckeys].[UpdateCKeyByID] to delete Pickmark fields";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 10193;
            }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2015, 10, 16);
                }
                return _ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            // MemberwiseClone copies every field, including the cached ID and release time.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }
        
        public override bool ApplyUpdate(Object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;
                
                // The body has no BEGIN/END, so everything up to the end of the batch becomes the
                // procedure, and any text appended to this string would become part of it. The row
                // is found by the three-part key IDInstallation, IDSystem and ID, which appears
                // only in the WHERE clause. If no row matches, nothing changes and no error is
                // raised. Every other listed column is assigned, including those whose parameters
                // have defaults. So a call that leaves out @Lockings sets the row's Lockings to 16
                // rather than keeping its old value, and leaving out @ProgrammingInfo_SerialNumber
                // sets that column to 0. Parameters without defaults must be passed.
                const String query = @"ALTER PROCEDURE [cKeys].[UpdateCKeyByID]
    @IDInstallation int,
   @IDSystem int,
   @ID int,
   @Name varchar(100), 
    @Marking char(25), 
    @AlternativeMarking char(25), 
   @Notes Text,
   @CKeyType tinyint,    
    @Deleted bit,
    @CLIQIdentity_Group int,
    @CLIQIdentity_ID int,
    @Lockings tinyint = 16,
    @ProgrammingInfo_Mode tinyint = 1,
    @ProgrammingInfo_DateTime datetime2 = '1900-01-01 00:00:00',
    @ProgrammingInfo_SerialNumber int = 0,
    @ProgrammingInfo_IDElectronicProductUsed int = 0,
    @IDElectronicProductAssigned int = 0,
    @ProgrammingInfo_Hardware_CompVersion int,
    @ProgrammingInfo_Hardware_BoardDateStamp SmallDateTime = '1900-01-01 00:00:00',
    @ProgrammingInfo_Wafer_Sort SmallDateTime = '1900-01-01 00:00:00',
    @ProgrammingInfo_Wafer_Lot char(6),
    @ProgrammingInfo_Wafer_Number int,
    @ProgrammingInfo_Wafer_CoordinateX int,
    @ProgrammingInfo_Wafer_CoordinateY int,
    @ProgrammingInfo_Options_AA varbinary(8),
    @ProgrammingInfo_Options_C varbinary(8),
    @ProgrammingInfo_Firmware_DownloadedStatus tinyint,
    @ProgrammingInfo_Firmware_BoardFCode tinyint,
    @ProgrammingInfo_Firmware_BoardAACode tinyint,  
    @ProgrammingInfo_Firmware_BoardFlavorCode int,
    @ProgrammingInfo_Firmware_BoardMajorVersion tinyint,
    @ProgrammingInfo_Firmware_BoardMinorVersion tinyint,
    @ProgrammingInfo_Firmware_BoardStamp int,
    @Active bit
AS     
    SET NOCOUNT ON;
    UPDATE dbo.CKeys SET 
        Name = @Name, 
        Marking = @Marking,
        AlternativeMarking = @AlternativeMarking,
        Notes = @Notes, 
        CKeyType = @CKeyType,         
        Deleted = @Deleted, 
        CLIQIdentity_Group = @CLIQIdentity_Group,
        CLIQIdentity_ID = @CLIQIdentity_ID,
        Lockings = @Lockings,
        ProgrammingInfo_Mode = @ProgrammingInfo_Mode,
        ProgrammingInfo_DateTime = @ProgrammingInfo_DateTime,
        ProgrammingInfo_SerialNumber = @ProgrammingInfo_SerialNumber,
        ProgrammingInfo_IDElectronicProductUsed = @ProgrammingInfo_IDElectronicProductUsed,
        IDElectronicProductAssigned = @IDElectronicProductAssigned,
        ProgrammingInfo_Hardware_CompVersion = @ProgrammingInfo_Hardware_CompVersion,
        ProgrammingInfo_Hardware_BoardDateStamp = @ProgrammingInfo_Hardware_BoardDateStamp,
        ProgrammingInfo_Wafer_Sort = @ProgrammingInfo_Wafer_Sort,
        ProgrammingInfo_Wafer_Lot = @ProgrammingInfo_Wafer_Lot,
        ProgrammingInfo_Wafer_Number = @ProgrammingInfo_Wafer_Number,
        ProgrammingInfo_Wafer_CoordinateX = @ProgrammingInfo_Wafer_CoordinateX,
        ProgrammingInfo_Wafer_CoordinateY = @ProgrammingInfo_Wafer_CoordinateY,
        ProgrammingInfo_Options_AA = @ProgrammingInfo_Options_AA,
        ProgrammingInfo_Options_C = @ProgrammingInfo_Options_C,
        ProgrammingInfo_Firmware_DownloadedStatus = @ProgrammingInfo_Firmware_DownloadedStatus,
        ProgrammingInfo_Firmware_BoardFCode = @ProgrammingInfo_Firmware_BoardFCode,
        ProgrammingInfo_Firmware_BoardAACode = @ProgrammingInfo_Firmware_BoardAACode,  
        ProgrammingInfo_Firmware_BoardFlavorCode = @ProgrammingInfo_Firmware_BoardFlavorCode,
        ProgrammingInfo_Firmware_BoardMajorVersion = @ProgrammingInfo_Firmware_BoardMajorVersion,
        ProgrammingInfo_Firmware_BoardMinorVersion = @ProgrammingInfo_Firmware_BoardMinorVersion,
        ProgrammingInfo_Firmware_BoardStamp = @ProgrammingInfo_Firmware_BoardStamp,
        Active = @Active
WHERE (IDInstallation = @IDInstallation AND IDSystem = @IDSystem AND ID = @ID);";

                Task<Boolean> t = DatabaseUtils.ExecuteNonQuery(connection, query);
                // Wait rethrows a task fault as an AggregateException, which the catch converts
                // into false.
                t.Wait();

                return t.Result;
            }
            catch
            {
                // The updater sees every kind of failure only as false; the exception itself is
                // discarded.
                return false;
            }
        }
    }
}
