/*
 * Alters [aaKeys].[UpdateAAKeyByID] so that it rewrites one AAKeys row without Pickmarked or
 * PublicID values. The identity properties are cached on first read. ApplyUpdate checks the
 * connection, sends the ALTER PROCEDURE text through DatabaseUtils.ExecuteNonQuery and blocks
 * until the command finishes. Its result is the task's boolean, or false on any exception.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._10200_10400
{
    public class Update10214 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {

        #region Attributes

        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        #endregion

        #region Properties

        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    // Computed from GuidUtils.DnsNamespace and the type name on first read. The
                    // default value means it has not been filled in yet.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "Edit Stored Procedure [aaKeys].[UpdateAAKeyByID] to delete  Pickmarked and PublicID";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 10214;
            }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2015, 10, 19);
                }

                return _ReleaseDateTime;
            }
        }
        #endregion

        #region Update methods

        public IDatabaseUpdatePlugin Clone()
        {
            // The cached Guid and DateTime are value types, so the clone holds its own copies.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // Nothing is sent unless DatabaseUtils reports the connection ready for a command.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // The body has no BEGIN...END, so it runs to the end of the batch. The command
                // holds only this statement, so the UPDATE is the whole body. Rows are matched on
                // ID and AACompanyCode only, and every other column is overwritten. For example, a
                // call that omits @IDInstallation, @PINTries and @PUKTries sets all three to 0. A
                // call that matches no row is not an error.
                string CommandText =
@"ALTER PROCEDURE [aaKeys].[UpdateAAKeyByID]
   @ID int,
    @AACompanyCode tinyint,    
   @Name varchar(100), 
    @Marking char(25), 
    @AlternativeMarking char(25), 
   @Notes Text,
   @AAKeyType tinyint,    
    @Deleted bit,
    @CLIQIdentity_Group int,
    @CLIQIdentity_ID int,
    @ProgrammingInfo_Mode tinyint = 1,
    @ProgrammingInfo_DateTime datetime2 = '1900-01-01 00:00:00',
    @ProgrammingInfo_SerialNumber int = 0,
    @ProgrammingInfo_IDElectronicProductUsed int = 0,
    @IDElectronicProductAssigned int = 0,
    @IDInstallation int = 0,
    @PINTries int = 0,
    @PUKTries int = 0,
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
    @Lockings tinyint,
    @Active bit = 1
AS     
    SET NOCOUNT OFF;
    UPDATE dbo.AAKeys SET 
        Name = @Name, 
        Marking = @Marking,
        AlternativeMarking = @AlternativeMarking,
        Notes = @Notes, 
        AAKeyType = @AAKeyType,         
        Deleted = @Deleted, 
        CLIQIdentity_Group = @CLIQIdentity_Group,
        CLIQIdentity_ID = @CLIQIdentity_ID,
        ProgrammingInfo_Mode = @ProgrammingInfo_Mode,
        ProgrammingInfo_DateTime = @ProgrammingInfo_DateTime,
        ProgrammingInfo_SerialNumber = @ProgrammingInfo_SerialNumber,
        ProgrammingInfo_IDElectronicProductUsed = @ProgrammingInfo_IDElectronicProductUsed,
        IDElectronicProductAssigned = @IDElectronicProductAssigned,
        IDInstallation = @IDInstallation,
        PINTries = @PINTries,
        PUKTries = @PUKTries,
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
        Lockings = @Lockings,
        Active = @Active
WHERE (ID = @ID) AND (AACompanyCode = @AACompanyCode);";
                Task<bool> AuxTask = DatabaseUtils.ExecuteNonQuery(connection, CommandText);
                // Blocks the calling thread until the server answers. A faulted task throws here.
                AuxTask.Wait();

                // Passes on ExecuteNonQuery's own success flag.
                return AuxTask.Result;
            }
            catch
            {
                // The caller gets false with no exception detail, whether the failure came from
                // the check, the call or the wait.
                return false;
            }
        }

        #endregion

    }
}
