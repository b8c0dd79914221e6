namespace OnlineSOs.Entities.SubEntities.CLIQ
{
	/// <summary>
	/// FCode of the electronic elements
	/// </summary>
	public enum CLIQFCodeSO
	{
		/// <summary>
		/// No FCode set.
		/// </summary>
		None = 0,

		/// <summary>
		/// System key FCode.
		/// </summary>
		SystemKey = 1,

		/// <summary>
		/// AA Key FCode with DES encryption
		/// </summary>
		AAKeyDES = 2,

		/// <summary>
		/// AA Key FCode with AES encryption
		/// </summary>
		AAKeyAES = 3,

		/// <summary>
		/// DCS FCode.
		/// </summary>
		DKey = 4,

		/// <summary>
		/// Level 3 C Key FCode
		/// </summary>
		Level3CKey = 5,

		/// <summary>
		/// Level 2 C Key FCode
		/// </summary>
		Level2CKey = 6,

		/// <summary>
		/// Level 1 C key FCode
		/// </summary>
		Level1CKey = 7,

		/// <summary>
		/// Classic key FCode
		/// </summary>
		Key = 8,

		/// <summary>
		/// Regular short header key FCode.
		/// </summary>
		NormalKey = 9,

		/// <summary>
		/// Industrial key FCode.
		/// </summary>
		IndustrialKey = 10,

		/// <summary>
		/// Dynamic key FCode.
		/// </summary>
		DynamicKey = 11,

		/// <summary>
		/// Lock FCode.
		/// </summary>
		Lock = 12,

		/// <summary>
		/// Normal lock FCode.
		/// </summary>
		NormalLock = 13,

		/// <summary>
		/// Industrial lock FCode.
		/// </summary>
		InsdustrialLock = 14,

		/// <summary>
		/// Construction lock with sauna schedule FCode.
		/// </summary>
		ConstructionLockWithSaunaSchedule = 15,

		/// <summary>
		/// Industrial lock with sauna schedule FCode
		/// </summary>
		IndustrialLockWithSaunaSchedule = 16,

		/// <summary>
		/// AA Software FCode.
		/// </summary>
		AASoftware = 17,

		/// <summary>
		/// DCS software FCode.
		/// </summary>
		DSoftware = 18,

		/// <summary>
		/// C Software FCode
		/// </summary>
		CSoftware = 19,

		/// <summary>
		/// Programming Device
		/// </summary>
		ProgrammingDevice = 20,

		/// <summary>
		/// BLE Programming Device
		/// </summary>
		LowCostProgrammingDevice = 21,

		F4_SessionBackup = 22,

		// Codes of the CLIQ F values; GeneralCLIQSOConversions maps them to their bytes.
		EClockDefaultTimezone = 23,
		DaylightSavingTime = 24,
		CustomTimeSync = 25,
		EClockDSTProfile1 = 26,
		AccessLiftSchedule = 27,
		CylinderIdentification = 28,
		EventLifeDays = 29,
		MaximumEventsBulk = 30,
		MaximumOfflineKeyValidityTime = 31,
		MaximumEventsCollectedAtChange = 32,
		MinimumEventsCollectedOncePerWeek = 33,
		EClockDSTProfile2 = 34,
		CLIQConnectKeyValidationHours = 35,
		OccasionalUserValidationHours = 36,
		EventCodeForKeyInProgrammer = 37,
		ReplacementInterval = 38,
		OpenClosedLockMixedDoorSystem = 39,
		EClockDSTProfile3 = 40,
		ConfigurationDeviceReplaceInterval = 41,
		CustomCalendar = 42,
		SystemReactivationPeriodInSeconds = 43,
		NoFValue = 44,

		Unknown = 45
	}
}
