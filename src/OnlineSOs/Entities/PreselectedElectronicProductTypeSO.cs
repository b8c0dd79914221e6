namespace OnlineSOs.Entities
{
	/// <summary>
	/// Defines the preselected electronic product to select on the wizard interface.
	/// </summary>
	public enum PreselectedElectronicProductTypeSO
	{
		/// <summary>
		/// Values 1 to 9 are the first product choices and 10 to 13 are their BLE variants. Keep
		/// the existing numbers when adding new ones.
		/// </summary>
		AAKey = 1,
		CLIQGoKey = 2,
		CLIQGoCylinder = 3,
		CKey = 4,
		DynamicKey = 5,
		NormalKey = 6,
		NormalCylinder = 7,
		WallPD = 8,
		MobilePD = 9,
		/// <summary>
		/// Key using CCM3 BLE technology.
		/// </summary>
		CLIQGoKeyBLE = 10,
		/// <summary>
		/// Dynamic key with BLE technology
		/// </summary>
		DynamicKeyBLE = 11,
		/// <summary>
		/// Normal or standard key with BLE technology.
		/// </summary>
		NormalKeyBLE = 12,
		/// <summary>
		/// CKey with BLE technology.
		/// </summary>
		CKeyBLE = 13,

		// Names the conversions use.
		BleLock = 14,
		BleLockProgrammingAdapter = 15,
		Cylinder = NormalCylinder,
		EasyMobileProgrammingDevice = 17,
		ExternalPowerSupply = 18,
		FixedBleMobileProgrammingDevice = 19,
		Handle = 20,
		MobileProgrammingDevice = 21,
		Module = 22,
		PCProgrammingDevice = 23,
		Padlock = 24,
		RemoteProgrammingDevice = 25,
		WallReader = 26
	}
}
