namespace OnlineSOs.CLIQPreparationTypes
{
	/// <summary>
	/// basic types of electronic elements, useful for simple website forms.
	/// </summary>
	public enum CLIQPreparationElementTypeSO
	{
		/// <summary>System key. Includes AA Key</summary>
		SystemKey = 1,
		/// <summary>Keys of any type</summary>
		Key = 2,
		/// <summary>Cylinders (excluding remote PD)</summary>
		Cylinder = 3,
		/// <summary>Wall PD</summary>
		WallPD = 4,
		/// <summary>Mobile PD</summary>
		MobilePD = 5,

		// Names the conversions use.
		Code = 6,
		KeyControl = 7,
		KeyNoControl = 8,
		Unknown = 9,
		NotInitialized = 0
	}
}
