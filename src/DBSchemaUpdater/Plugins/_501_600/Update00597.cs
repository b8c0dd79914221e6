/*
 * Replaces electronicProducts.UpdateElectronicProduct with a version that overwrites every listed
 * column of the dbo.ElectronicProducts row matched by installation and product ID, ending with
 * AACompanyCode. The plugin exposes a lazily built ID and release date, a fixed schema version and
 * description, and an ApplyUpdate that checks the connection, runs the ALTER script synchronously
 * and reports success or any failure as a bool.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._501_600
{
	#region Update00597

	public class Update00597 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
	{
		/// <summary>
		/// Holds the ID once it is built; default(Guid) tells the getter to compute it.
		/// </summary>
		private Guid _Guid;
		/// <summary>
		/// Holds the release date once it is built; default(DateTime) tells the getter to set it.
		/// </summary>
		private DateTime _ReleaseDateTime;

		public override Guid ID
		{
			get
			{
				if (_Guid == default(Guid))
				{
					// Derived from GetType().ToString(), the full type name, so moving or renaming
					// the class changes the value passed in.
					_Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, GetType().ToString());
				}

				return _Guid;
			}
		}

		/// <summary>
		/// Text only; nothing in ApplyUpdate reads it.
		/// </summary>
		public override string Description
		{
			get
			{
				return "Change store procedure [electronicProducts].[UpdateElectronicProduct]";
			}
		}

		public override int SchemaVersion
		{
			get
			{
				// Returned as is; it matches the number in the class name.
				return 597;
			}
		}

		/// <summary>
		/// The date is set on first read and cached; it is not read from the database.
		/// </summary>
		public override DateTime ReleaseDateTime
		{
			get
			{
				if (_ReleaseDateTime == default(DateTime))
				{
					_ReleaseDateTime = new DateTime(2015, 02, 03);
				}
				return _ReleaseDateTime;
			}
		}

		/// <summary>
		/// Hides the base Clone with new rather than overriding it, so which Clone runs depends on
		/// the static type of the reference. MemberwiseClone copies both cached fields into the
		/// clone.
		/// </summary>
		public new IDatabaseUpdatePlugin Clone()
		{
			return (IDatabaseUpdatePlugin)MemberwiseClone();
		}

		public override bool ApplyUpdate(object connection)
		{
			try
			{
				// Returns false before building the script when the connection is not ready.
				if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
					return false;

				// Every column is assigned, so a caller that wants to change one field must still
				// pass the current values of all the others, or they are overwritten.
				// IDInstallation and ID are set to the same values the WHERE clause matches on, so
				// they stay unchanged. No parameter has a default. Name and CreationInfo_Username
				// are char(50), so shorter values are padded with spaces, and smalldatetime stores
				// CreationInfo_DateTime to the minute. A new column must be added to both the
				// parameter list and the SET list.
				string SQL_Script = @"ALTER PROCEDURE [electronicProducts].[UpdateElectronicProduct] 
   @IDInstallation int,
   @ID int,
   @IDDownloader int,
    @IDBootloader int,
    @IDFirmware int,
    @ASICType tinyint,    
   @ElectronicProductType tinyint,
    @Name char(50), 
   @Number int,
    @Version int,
   @Notes text,
    @Deleted bit,
    @Active bit,    
    @Assigned bit,
    @CreationInfo_Mode tinyint,
    @CreationInfo_Username char(50),
    @CreationInfo_DateTime smalldatetime,
   @BoardNumber int,
   @BoardVersion int,
   @BoardVersionChecked bit,
    @CLIQListSizes1 int,
    @CLIQListSizes2 int,
    @CLIQListSizes3 int,
    @CLIQListSizes4 int,
    @CLIQListSizes5 int,
    @CLIQListSizes6 int,
    @Features_HandleLogicalGroups bit,
    @Features_WriteToFlashAfterBigCapLoading bit,
    @Features_HandleSysLog bit,
    @Features_SysLogLevel int,
    @Features_SupportCLIQGO bit,
    @Features_ComponentAssembled int,
    @Features_RemotePDOptionsType tinyint,
    @Features_HandleAlternativePDFCodes bit,
    @Features_Quartz bit,
    @Features_ScheduleOverMidNight bit,
    @Features_QtyTimeWindows int,
    @Features_HandleExpirationRights bit,
    @Features_KeyHardTry smallint,
    @Features_GoodIndicationDelay int,
    @Features_BadIndicationDelay int,
    @Features_MotorDriver smallint,
    @Features_MotorDriverOptions char(32),
    @Features_MotorHardTry smallint,
    @Features_MotorDirection tinyint,
    @Features_LoadBigCapTo2_7v bit,
    @Features_SupportDelayLockOptions bit,
    @Features_ElectricalClosing bit,
    @Features_LockSaunaSchedule bit,
    @Features_SequenceLock bit,
    @Features_SequenceLockTimeOut int,
    @Features_BatteryNoLoadIsDriven int,
    @Features_BatteryDrivingLoad int,
    @Features_CircularNormalAuditTrail bit,
    @Features_SequenceLockKeyGroup bit,
    @Features_ShutdownTimeOut int,
    @Features_AuditTrailUsePermited bit,
    @Features_NATIndexActivated bit,
    @Features_AuditRepeatTime int,
    @Features_RecordingInAuditTrailActivated bit,
    @Features_BuzzerActivated bit,
    @Features_LEDOperationActivated bit,
    @Features_AutomaticDSTAdjustment bit,
    @Features_CloseEventRecordingInAuditTrail bit,
    @Features_SysLogTime int,
    @AACompanyCode tinyint
AS
BEGIN
   SET NOCOUNT ON;
   UPDATE dbo.ElectronicProducts SET 
    IDInstallation = @IDInstallation,
   ID = @ID,
   IDDownloader = @IDDownloader,
    IDBootloader = @IDBootloader,
    IDFirmware = @IDFirmware,
    ASICType = @ASICType,    
   ElectronicProductType = @ElectronicProductType,
    Name = @Name, 
   Number = @Number,
    Version = @Version,
   Notes = @Notes,
    Deleted = @Deleted,
    Active = @Active,    
    Assigned = @Assigned,
    CreationInfo_Mode = @CreationInfo_Mode,
    CreationInfo_Username = @CreationInfo_Username,
    CreationInfo_DateTime = @CreationInfo_DateTime,
   BoardNumber = @BoardNumber,
   BoardVersion = @BoardVersion,
   BoardVersionChecked = @BoardVersionChecked,
    CLIQListSizes1 = @CLIQListSizes1,
    CLIQListSizes2 = @CLIQListSizes2,
    CLIQListSizes3 = @CLIQListSizes3,
    CLIQListSizes4 = @CLIQListSizes4,
    CLIQListSizes5 = @CLIQListSizes5,
    CLIQListSizes6 = @CLIQListSizes6,
    Features_HandleLogicalGroups = @Features_HandleLogicalGroups,
    Features_WriteToFlashAfterBigCapLoading = @Features_WriteToFlashAfterBigCapLoading,
    Features_HandleSysLog = @Features_HandleSysLog,
    Features_SysLogLevel = @Features_SysLogLevel,
    Features_SupportCLIQGO = @Features_SupportCLIQGO,
    Features_ComponentAssembled = @Features_ComponentAssembled,
    Features_RemotePDOptionsType = @Features_RemotePDOptionsType,
    Features_HandleAlternativePDFCodes = @Features_HandleAlternativePDFCodes,
    Features_Quartz= @Features_Quartz,
    Features_ScheduleOverMidNight = @Features_ScheduleOverMidNight,
    Features_QtyTimeWindows = @Features_QtyTimeWindows,
    Features_HandleExpirationRights = @Features_HandleExpirationRights,
    Features_KeyHardTry = @Features_KeyHardTry,
    Features_GoodIndicationDelay = @Features_GoodIndicationDelay,
    Features_BadIndicationDelay = @Features_BadIndicationDelay,
    Features_MotorDriver = @Features_MotorDriver,
    Features_MotorDriverOptions = @Features_MotorDriverOptions,
    Features_MotorHardTry = @Features_MotorHardTry,
    Features_MotorDirection = @Features_MotorDirection,
    Features_LoadBigCapTo2_7v = @Features_LoadBigCapTo2_7v,
    Features_SupportDelayLockOptions = @Features_SupportDelayLockOptions,
    Features_ElectricalClosing = @Features_ElectricalClosing,
    Features_LockSaunaSchedule = @Features_LockSaunaSchedule,
    Features_SequenceLock = @Features_SequenceLock,
    Features_SequenceLockTimeOut = @Features_SequenceLockTimeOut,
    Features_BatteryNoLoadIsDriven = @Features_BatteryNoLoadIsDriven,
    Features_BatteryDrivingLoad = @Features_BatteryDrivingLoad,
    Features_CircularNormalAuditTrail = @Features_CircularNormalAuditTrail,
    Features_SequenceLockKeyGroup = @Features_SequenceLockKeyGroup,
    Features_ShutdownTimeOut = @Features_ShutdownTimeOut,
    Features_AuditTrailUsePermited = @Features_AuditTrailUsePermited,
    Features_NATIndexActivated = @Features_NATIndexActivated,
    Features_AuditRepeatTime = @Features_AuditRepeatTime,
    Features_RecordingInAuditTrailActivated = @Features_RecordingInAuditTrailActivated,
    Features_BuzzerActivated = @Features_BuzzerActivated,
    Features_LEDOperationActivated = @Features_LEDOperationActivated,
    Features_AutomaticDSTAdjustment = @Features_AutomaticDSTAdjustment,
    Features_CloseEventRecordingInAuditTrail = @Features_CloseEventRecordingInAuditTrail,
    Features_SysLogTime = @Features_SysLogTime,
    AACompanyCode = @AACompanyCode

 WHERE (IDInstallation = @IDInstallation AND ID = @ID)
END;";

				// ExecuteNonQuery returns a task whose bool result is the outcome of running the
				// script.
				var task = DatabaseUtils.ExecuteNonQuery(connection, SQL_Script);
				// Blocks until the command ends; if the task faults, Wait throws and the catch
				// below returns false.
				task.Wait();

				return task.Result;
			}
			catch
			{
				// Any exception from the readiness check, the helper or Wait ends here with no
				// detail kept, so callers see only false.
				return false;
			}
		}
	}
	#endregion
}
