namespace OnlineSOs.Enumerations.ElectronicProducts.Firmwares
{
	/// <summary>
	/// Defines the type of the Firmware
	/// </summary>
	public enum FirmwareTypeSO
	{
		/// <summary>
		/// Unknown type of firmware.
		/// </summary>
		Unknown=0,

		/// <summary>
		/// System key 
		/// </summary>
		ASIC2SystemKey = 1,
		/// <summary>
		/// Key program on ASIC2
		/// </summary>
		ASIC2Key=2,
		/// <summary>
		/// Cylinders
		/// </summary>
		ASIC2Cylinder=3,
		/// <summary>
		/// Wall PD
		/// </summary>
		WallPD = 4,
		/// <summary>
		/// Mobile PD
		/// </summary>
		MobilePD = 5,

		// Names the conversions use.
		Factory = ASIC2Key,
		PreProdCLIQ = MobilePD,
		PreProdComBase = WallPD,
		PreProdUSBBase = ASIC2Cylinder,
		Production = ASIC2SystemKey
	}
}
