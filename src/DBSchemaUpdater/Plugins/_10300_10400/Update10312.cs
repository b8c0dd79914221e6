/*
 * Redefines electronicKeys.UpdateElectronicKeyByID so that it overwrites the ElectronicKeys row
 * identified by IDInstallation, IDSystem and ID. It uses the same widths as Update10311: Name
 * nvarchar(100), Marking nchar(25), AlternativeMarking nvarchar(25) and Notes nvarchar(max). The
 * properties report schema version 10312, with ID and ReleaseDateTime cached lazily in private
 * fields. ApplyUpdate sends the batch synchronously and returns false for an unready connection or
 * any exception.
 */
using System;
using DBSchemaUpdater.Utils;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._10300_10400
{
    /// <summary>
    /// Change in Store Procedure electronicKeys.UpdateElectronicKeyByID
    /// </summary>
    public class Update10312 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Private Properties

        /// <summary>
        /// Cache for ID; default(Guid) means the getter has not run yet.
        /// </summary>
        private Guid _Guid;

        private DateTime _ReleaseDateTime;

        #endregion Private Properties

        #region Public Properties

        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    // Uses the full type name, so this ID differs from those of the other update
                    // classes.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }

                return _Guid;
            }
        }

        public override string Description => @"Change ElectronicKeys Name to nvarchar(100), Marking to nchar(25), AlternativeMarking to nvarchar(25) and 
                    Notes to nvarchar(max) in Store Procedure electronicKeys.UpdateElectronicKeyByID";

        public override int SchemaVersion => 10312;

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2015, 11, 20);
                }

                return _ReleaseDateTime;
            }
        }

        #endregion Public Properties

        #region Public Methods

        public IDatabaseUpdatePlugin Clone()
        {
            // Copies the instance together with its cached values.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        /// <summary>
        /// Returns false without executing anything when the connection is not ready; otherwise it
        /// returns the batch result.
        /// </summary>
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // The three key parameters appear only in the WHERE clause, so they select the row
                // and never change. IDMechanicalPosition and IDKeyGroup are neither parameters nor
                // assigned, so an update leaves them as stored. Defaulted parameters still
                // overwrite their columns: a call that omits @Lockings sets Lockings to 16 on the
                // matched row. No BEGIN/END surrounds the body, so the procedure runs to the end
                // of the batch, which is the end of this string. With no matching row, nothing is
                // updated and no error is raised.
                const string query =
                @"ALTER PROCEDURE [electronicKeys].[UpdateElectronicKeyByID]
    @IDInstallation int,
   @IDSystem int,
   @ID int,
   @Name nvarchar(100), 
    @Marking nchar(25), 
    @AlternativeMarking nvarchar(25), 
   @Notes nvarchar(max),
   @ElectronicKeyType tinyint,    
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
    @StartDST SmallDateTime = '1900-01-01 00:00:00',
    @EndDST SmallDateTime = '1900-01-01 00:00:00',
    @Replaced tinyint
AS     
    SET NOCOUNT ON;
    UPDATE dbo.ElectronicKeys SET 
        Name = @Name, 
        Marking = @Marking,
        AlternativeMarking = @AlternativeMarking,
        Notes = @Notes, 
        ElectronicKeyType = @ElectronicKeyType,         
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
        StartDST = @StartDST,
        EndDST = @EndDST,
        Replaced = @Replaced
WHERE (IDInstallation = @IDInstallation AND IDSystem = @IDSystem AND ID = @ID);";

                // Waits synchronously for the procedure to be altered before returning its result.
                var task = DatabaseUtils.ExecuteNonQuery(connection, query);
                task.Wait();
                return task.Result;
            }
            catch (Exception)
            {
                // Swallows every exception, so a missing procedure or a syntax error reaches the
                // caller only as false.
                return false;
            }
        }

        #endregion Public Methods
    }
}
