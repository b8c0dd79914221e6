/*
 * Carries the settings for creating a new electronic product record as plain properties. These
 * cover downloader, bootloader and firmware IDs, board data, table size limits, feature flags with
 * the same names as option-block properties, and motor driver timing. The constructor gives most
 * members a starting value, so a caller only sets what differs. Numbers start at 0, strings empty
 * and flags false, except that Active starts true. No member validates or converts what it stores,
 * so range rules of the option classes are not applied here.
 */
namespace DataModel.ElectronicProducts.CreateNew {
	public class CreateNewElectronicProductInfo {

		/// <summary>
		/// Deleted and Assigned are not assigned here and start false, as any bool field does.
		/// </summary>
		public CreateNewElectronicProductInfo() {
			AACompany = 0;
			IDDownloader = 0;
			IDBootloader = 0;
			IDFirmware = 0;
			// The literal 0 converts implicitly to any enum, so ElectronicProductType, Mode,
			// RemotePDOptionsType and ASICType start at their zero value.
			ElectronicProductType = 0;
			Name = "";
			Number = 0;
			Version = 0;
			Notes = "";
			Active = true;
			BoardNumber = 0;
			BoardVersion = 0;
			BoardVersionChecked = false;
			LOTMaxSize = 0;
			LOALMaxSize = 0;
			NATMaxSize = 0;
			FATMaxSize = 0;
			ATBufferMaxSize = 0;
			LOAKMaxSize = 0;
			LOUKMaxSize = 0;
			SysLogMaxSize = 0;
			MaxTimeWindows = 0;
			Mode = 0;
			Username = "";
			// Taken from System.DateTime.Now, so it is local time at the moment this object is
			// built.
			DateTime = System.DateTime.Now;
			RemotePDOptionsType = 0;
			HandleAlternativePDFCodes = false;
			HandleLogicalGroups = false;
			WriteToFlashAfterBigCapLoading = false;
			SupportCLIQGO = false;
			ComponentAssembled = 0;
			ShutdownTimeOut = 0;
			AuditTrailUsePermited = false;
			NATIndexActivated = false;
			AuditRepeatTime = 0;
			RecordingInAuditTrailActivated = false;
			BuzzerActivated = false;
			LEDOperationActivated = false;
			AutomaticDSTAdjustment = false;
			CloseEventRecordingInAuditTrail = false;
			RequireOnlineOpen = false;
			OnlineOpenOverrideCredentials = false;
			HandleSysLog = false;
			SysLogLevel = 0;
			SysLogTime = 0;
			Quartz = false;
			ScheduleOverMidNight = false;
			QtyTimeWindows = 0;
			HandleExpirationRights = false;
			KeyHardTry = 0;
			GoodIndicationDelay = 0;
			BadIndicationDelay = 0;
			BatteryNoLoadIsDriven = 0;
			BatteryDrivingLoad = 0;
			CircularNormalAuditTrail = false;
			VerboseNAT = false;
			ExternalMemory = 0;
			ForCLIQConnectKeys = false;
			LoadBigCapTo2_7v = false;
			SupportDelayLockOptions = false;
			ElectricalClosing = false;
			LockSaunaSchedule = false;
			SequenceLock = false;
			SequenceLockKeyGroup = false;
			UseShortTimeSequenceLock = false;
			DelayLockTime = 0;
			MotorDriver = 0;
			MotorHardTry = 0;
			// The unchecked cast stores -1 in the enum, which keeps MotorDirection apart from the
			// zero starting value used for the other enum members.
			MotorDirection = unchecked((OnlineSOs.Enumerations.CLIQ.ElectronicProducts.MotorDirectionTypeSO)(-1));
			MotorDriverOptions_1_NumberOfPulses = 0;
			MotorDriverOptions_1_PulseLength = 0;
			MotorDriverOptions_1_DelayBetweenPulses = 0;
			MotorDriverOptions_1_NumberOfTries = 0;
			MotorDriverOptions_1_DelayBetweenTries = 0;
			MotorDriverOptions_1_LowForceTailLength = 0;
			MotorDriverOptions_2_NumberOfPulses = 0;
			MotorDriverOptions_2_NumberOfTries = 0;
			MotorDriverOptions_2_DelayBetweenTries = 0;
			MotorDriverOptions_2_LowForceTailLength = 0;
			MotorDriverOptions_3_NumberOfPulses = 0;
			MotorDriverOptions_3_PulseLength = 0;
			MotorDriverOptions_3_DelayBetweenPulses = 0;
			MotorDriverOptions_3_AmountOfTries = 0;
			MotorDriverOptions_3_DelayBetweenTries = 0;
			MotorDriverOptions_3_LowForceTailLength = 0;
			ASICType = 0;
			KeyTimeResetAtEveryPOR = false;
		}

		public Types.General.AACompanyCode AACompany { get; set; }

		public int IDDownloader { get; set; }

		public int IDBootloader { get; set; }

		public int IDFirmware { get; set; }

		public OnlineSOs.Enumerations.CLIQ.ElectronicProducts.ElectronicProductTypeSO ElectronicProductType { get; set; }

		public string Name { get; set; }

		public int Number { get; set; }

		public int Version { get; set; }

		public string Notes { get; set; }

		public bool Deleted { get; set; }

		public bool Active { get; set; }

		public bool Assigned { get; set; }

		public short BoardNumber { get; set; }

		public short BoardVersion { get; set; }

		public bool BoardVersionChecked { get; set; }

		public int LOTMaxSize { get; set; }

		public int LOALMaxSize { get; set; }

		public int NATMaxSize { get; set; }

		public int FATMaxSize { get; set; }

		public int ATBufferMaxSize { get; set; }

		public int LOAKMaxSize { get; set; }

		public int LOUKMaxSize { get; set; }

		public int SysLogMaxSize { get; set; }

		/// <summary>
		/// MaxTimeWindows and QtyTimeWindows are independent values; nothing here keeps the
		/// quantity within the maximum.
		/// </summary>
		public int MaxTimeWindows { get; set; }

		public OnlineSOs.Enumerations.CLIQ.ElectronicProducts.ElectronicProductCreationModeSO Mode { get; set; }

		public string Username { get; set; }

		public System.DateTime DateTime { get; set; }

		public OnlineSOs.Enumerations.ElectronicProducts.Firmwares.RemotePDOptionsTypeSO RemotePDOptionsType { get; set; }

		public bool HandleAlternativePDFCodes { get; set; }

		public bool HandleLogicalGroups { get; set; }

		public bool WriteToFlashAfterBigCapLoading { get; set; }

		public bool SupportCLIQGO { get; set; }

		public int ComponentAssembled { get; set; }

		/// <summary>
		/// A plain short with no multiple-of-3 check, unlike CLIQAAOptions.ShutdownTimeOut, whose
		/// setter throws on anything else.
		/// </summary>
		public short ShutdownTimeOut { get; set; }

		public bool AuditTrailUsePermited { get; set; }

		public bool NATIndexActivated { get; set; }

		/// <summary>
		/// Takes any int, whereas CLIQCOptions.AuditRepeatTime rejects values outside 0 to 99.
		/// </summary>
		public int AuditRepeatTime { get; set; }

		public bool RecordingInAuditTrailActivated { get; set; }

		public bool BuzzerActivated { get; set; }

		public bool LEDOperationActivated { get; set; }

		public bool AutomaticDSTAdjustment { get; set; }

		public bool CloseEventRecordingInAuditTrail { get; set; }

		public bool RequireOnlineOpen { get; set; }

		public bool OnlineOpenOverrideCredentials { get; set; }

		public bool HandleSysLog { get; set; }

		/// <summary>
		/// A single int, while CLIQCOptions keeps four separate level flags; this class does no
		/// conversion between them.
		/// </summary>
		public int SysLogLevel { get; set; }

		/// <summary>
		/// Starts at 0, a value that the CLIQCOptions.SysLogTime setter rejects.
		/// </summary>
		public int SysLogTime { get; set; }

		public bool Quartz { get; set; }

		public bool ScheduleOverMidNight { get; set; }

		public int QtyTimeWindows { get; set; }

		public bool HandleExpirationRights { get; set; }

		public short KeyHardTry { get; set; }

		public short GoodIndicationDelay { get; set; }

		public short BadIndicationDelay { get; set; }

		public short BatteryNoLoadIsDriven { get; set; }

		public short BatteryDrivingLoad { get; set; }

		public bool CircularNormalAuditTrail { get; set; }

		public bool VerboseNAT { get; set; }

		public byte ExternalMemory { get; set; }

		public bool ForCLIQConnectKeys { get; set; }

		public bool KeyTimeResetAtEveryPOR { get; set; }

		public bool LoadBigCapTo2_7v { get; set; }

		public bool SupportDelayLockOptions { get; set; }

		public bool ElectricalClosing { get; set; }

		public bool LockSaunaSchedule { get; set; }

		public bool SequenceLock { get; set; }

		public bool SequenceLockKeyGroup { get; set; }

		public bool UseShortTimeSequenceLock { get; set; }

		public byte DelayLockTime { get; set; }

		public short MotorDriver { get; set; }

		public short MotorHardTry { get; set; }

		public OnlineSOs.Enumerations.CLIQ.ElectronicProducts.MotorDirectionTypeSO MotorDirection { get; set; }

		public byte MotorDriverOptions_1_NumberOfPulses { get; set; }

		public byte MotorDriverOptions_1_PulseLength { get; set; }

		public byte MotorDriverOptions_1_DelayBetweenPulses { get; set; }

		public byte MotorDriverOptions_1_NumberOfTries { get; set; }

		/// <summary>
		/// Delays between tries are ushort in all three option groups. Group 1 keeps pulse length
		/// and pulse delay as bytes, and group 3 keeps them as ushort.
		/// </summary>
		public ushort MotorDriverOptions_1_DelayBetweenTries { get; set; }

		public byte MotorDriverOptions_1_LowForceTailLength { get; set; }

		public byte MotorDriverOptions_2_NumberOfPulses { get; set; }

		public byte MotorDriverOptions_2_NumberOfTries { get; set; }

		/// <summary>
		/// Left null by the constructor, as is MotorDriverOptions_2_PulseDelay. A reader must
		/// assign or null-check either one before using its elements.
		/// </summary>
		public byte[] MotorDriverOptions_2_PulseLength { get; set; }

		public ushort MotorDriverOptions_2_DelayBetweenTries { get; set; }

		public byte[] MotorDriverOptions_2_PulseDelay { get; set; }

		public byte MotorDriverOptions_2_LowForceTailLength { get; set; }

		public byte MotorDriverOptions_3_NumberOfPulses { get; set; }

		public ushort MotorDriverOptions_3_PulseLength { get; set; }

		public ushort MotorDriverOptions_3_DelayBetweenPulses { get; set; }

		/// <summary>
		/// Group 3 names its retry count AmountOfTries, while groups 1 and 2 use NumberOfTries.
		/// </summary>
		public byte MotorDriverOptions_3_AmountOfTries { get; set; }

		public ushort MotorDriverOptions_3_DelayBetweenTries { get; set; }

		public byte MotorDriverOptions_3_LowForceTailLength { get; set; }

		public OnlineSOs.Enumerations.ASIC.ASICTypeSO ASICType { get; set; }
	}
}
