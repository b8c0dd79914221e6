namespace OnlineSOs.Enumerations.CLIQ.ElectronicProducts
{
	/// <summary>
	/// Defines the types of electronic products allowed in the application.
	/// </summary>
	/// <remarks>
	/// Changes on these enumerator, requires to review all switches by type , searching by
	/// ElectronicProductTypeSO
	/// </remarks>
	public enum ElectronicProductTypeSO
	{
		/// <summary>
		/// It can be used to create new products that are not supported by this application version.
		/// </summary>
		Unknown=0,
		/// <summary>
		/// ASIC2 AAKey product, used to create the system.
		/// </summary>
		ASIC2AAKey=1,
		/// <summary>
		/// ASIC2 type DKey product, used only to get the mifare code
		/// </summary>
		ASIC2DKey=2,
		/// <summary>
		/// ASIC2 type C key product.
		/// </summary>
		ASIC2CKey=3,
		/// <summary>
		/// ASIC2 normal lock product
		/// </summary>
		ASIC2NormalLock=4,
		/// <summary>
		/// ASIC2 industrial lock product
		/// </summary>
		ASIC2IndustrialLock=5,
		/// <summary>
		/// ASIC2 dynamic key product
		/// </summary>
		ASIC2DynamicKey=6,
		/// <summary>
		/// ASIC2 normal key product
		/// </summary>
		ASIC2NormalKey=7,
		/// <summary>
		/// ASIC2 wall PD product
		/// </summary>
		WallPD = 8,
		/// <summary>
		/// ASIC2 mobile PD product
		/// </summary>
		MobilePD = 9,
		/// <summary>
		/// ASIC2 industrial key product
		/// </summary>
		ASIC2IndustrialKey = 10,

		// Names the conversions use.
		ApplicationKey33 = ASIC2IndustrialKey,
		BleCylinder = 11,
		Cylinder = ASIC2AAKey,
		EasyMobileProgrammingDevice = 12,
		FixedBleMobileProgrammingDevice = 13,
		Key3 = WallPD,
		Key6 = MobilePD,
		Module = 14,
		PCProgrammingDevice = 15,
		RemoteRim6x3ProfileHalfCylinder = ASIC2DKey,
		RemoteRim6x3ProfileHalfCylinderReverseSide = ASIC2IndustrialLock,
		RemoteRim6x91ProfileHalfCylinder = ASIC2CKey,
		RemoteRim6x91ProfileHalfCylinderReverseSide = ASIC2DynamicKey,
		RemoteRim6x93ProfileHalfCylinder = ASIC2NormalLock,
		RemoteRim6x93ProfileHalfCylinderReverseSide = ASIC2NormalKey,
		WallReader = 16,
		None = Unknown,
		NONE = Unknown,
		Apex = 17,
		NanoIOPX1 = 18,
		NanoIOPX2 = 19,
		NanoIOPX3 = 20,
		NanoIORX485 = 21,
		NanoIORXUSB = 22,
		PDRemote = 23,
		iButton = 24,
		iButtonReader = 25,

		// Short names of the ASIC2 products the electronic product list uses.
		AAKey = ASIC2AAKey,
		CKey = ASIC2CKey,
		LNLock = ASIC2NormalLock,
		LDKey = ASIC2DynamicKey,
		LNKey = ASIC2NormalKey
	}
}
