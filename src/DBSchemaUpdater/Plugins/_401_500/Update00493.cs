/*
 * Defines schema update 493, which replaces the stored procedure
 * [electronicKeys].[UpdateElectronicKeyByID] so that it also writes the StartDST and EndDST
 * columns of dbo.ElectronicKeys. ID, Description, SchemaVersion and ReleaseDateTime describe the
 * step, and ApplyUpdate performs it. ApplyUpdate checks the connection through DatabaseUtils, then
 * sends one ALTER PROCEDURE batch through DatabaseUtils.ExecuteNonQuery. It blocks until that
 * batch finishes and returns its bool result, or false if any exception is thrown.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.Data.Common;

namespace DBSchemaUpdater.Plugins._401_500
{
    public class Update00493 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region IDatabaseUpdate Members
        /// <summary>
        /// Stays at its default value until ID is first read, and is then filled by the getter
        /// below.
        /// </summary>
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                // Computed on first read from the full type name (for example
                // DBSchemaUpdater.Plugins._401_500.Update00493) and reused afterwards. Renaming or
                // moving the class therefore gives GuidUtils.Create a different input.
                if (this._Guid == default(Guid))
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                return this._Guid;
            }
        }

        public override string Description
        {
            get { return "Add some DST fields to the electronic keys stored procedure Update Electronic Key"; }
        }

        public override int SchemaVersion
        {
            get { return 493; }
        }


        /// <summary>
        /// Filled lazily by the getter below, in the same way as _Guid.
        /// </summary>
        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (this._ReleaseDateTime == default(DateTime))
                    this._ReleaseDateTime = new DateTime(2014, 11, 17);
                return _ReleaseDateTime;
            }
        }

        /// <summary>
        /// MemberwiseClone makes a shallow copy, so a clone keeps whatever _Guid and
        /// _ReleaseDateTime values were already cached on this instance.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // If DatabaseUtils reports that the connection is not ready, the method returns
                // false without sending any SQL.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // ALTER PROCEDURE replaces the whole definition and fails if the procedure does
                // not exist, so the full parameter list and UPDATE are restated with StartDST and
                // EndDST appended. Callers may omit parameters that have a default, but the UPDATE
                // still assigns every column: a call that leaves out @StartDST writes 1900-01-01
                // 00:00:00 into StartDST instead of keeping the stored value. The WHERE clause
                // matches on IDInstallation, IDSystem and ID, and a call with no matching row
                // updates zero rows without an error. The body names dbo.ElectronicKeys directly
                // rather than going through GetDBTableName.
                string CommandText = @"ALTER PROCEDURE [electronicKeys].[UpdateElectronicKeyByID]
    @IDInstallation int,
	@IDSystem int,
	@ID int,
	@Name varchar(100), 
    @Marking char(25), 
    @AlternativeMarking char(25), 
	@Notes Text,
	@ElectronicKeyType tinyint,    
    @Deleted bit,
    @Pickmarked bit,    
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
    @EndDST SmallDateTime = '1900-01-01 00:00:00'
AS     
    SET NOCOUNT ON;
    UPDATE dbo.ElectronicKeys SET 
        Name = @Name, 
        Marking = @Marking,
        AlternativeMarking = @AlternativeMarking,
        Notes = @Notes, 
        ElectronicKeyType = @ElectronicKeyType,         
        Deleted = @Deleted, 
        Pickmarked = @Pickmarked,        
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
        EndDST = @EndDST
WHERE (IDInstallation = @IDInstallation AND IDSystem = @IDSystem AND ID = @ID);";

                // ExecuteNonQuery returns a task. Wait blocks until it finishes, so Result is
                // ready and any failure is raised inside this try block.
                var task = DatabaseUtils.ExecuteNonQuery(connection, CommandText);

                task.Wait();
                return task.Result;
            }
            catch (Exception ex)
            {
                // Every exception, including one raised through Wait, reaches the caller only as
                // false.
                return false;
            }
        }
        #endregion
    }
}
