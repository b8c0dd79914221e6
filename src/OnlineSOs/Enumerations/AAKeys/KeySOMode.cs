namespace OnlineSOs.Enumerations.AAKeys
{
	/// <summary>
	/// Defines the use of the aakey
	/// </summary>
	public enum KeySOMode
	{
		/// <summary>
		/// Unknown
		/// </summary>
		Unknown = 0,
		/// <summary>
		/// Access Authorization key have authorization to changed programming of DCS.
		/// </summary>
		AAKey = 1,

		/// <summary>
		/// RKey "Restore Key" have authorization to full programming the DCS
		/// </summary>
		RKey = 2,

		// Names the conversions use.
		Additional = AAKey,
		Master = RKey
	}
}
