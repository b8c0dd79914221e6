namespace OnlineSOs.Enumerations.ElectronicProducts
{
	/// <summary>
	/// Chooses which electronic products are exported.
	/// </summary>
	public enum ExportOptionsElectronicProductSOType
	{
		/// <summary>None option is selected.</summary>
		None = 0,

		/// <summary>
		/// Only the last version of each of electronic product names is selected.
		/// </summary>
		LastVersion=1,

		/// <summary>
		/// Only the electronic products that are on the list, with the selected option are chosen.
		/// </summary>
		Selected=2,

		/// <summary>
		/// All the electronic products that are no inactive are chosen.
		/// </summary>
		All=3,

		// Names the conversions use.
		ExportToCLIQWeb = 4,
		ExportToSM3 = 5,
		ExportToSM6 = 6,
		ExportToSM8 = 7
	}
}
