namespace OnlineSOs.Enumerations.CLIQ.ElectronicProducts
{
	/// <summary>
	/// Defines the different ways to create an electronic product.
	/// </summary>
	public enum ElectronicProductCreationModeSO
	{
		/// <summary>
		/// The way that the electronic product was created is unknown, probable is a new creation mode that the server don't know.
		/// </summary>
		Unknown=0,

		/// <summary>
		/// The electronic product has been created manually by the administrator.
		/// </summary>
		Manually=1,

		/// <summary>
		/// The electronic product has been created through an import from a file.
		/// </summary>
		FileImported=2,

		/// <summary>
		/// The electronic product has been added from an import of a system.
		/// </summary>
		SystemImported=3,

		/// <summary>
		/// The electronic product has been created when converting from ASIC2 to ASIC3 or back
		/// </summary>
		Converted=4,

		// Names the conversions use.
		Development = Converted,
		FileCreationAutomaticBySystem = Converted,
		FileCreationManuallyByUser = SystemImported,
		ManuallyByUser = FileImported,
		Manufacturing = Manually,
		Military = FileImported,
		Production = Manually,
		Test = SystemImported
	}
}
