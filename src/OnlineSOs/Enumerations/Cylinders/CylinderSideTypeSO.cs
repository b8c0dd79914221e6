namespace OnlineSOs.Enumerations.Cylinders
{
	/// <summary>
	/// Types of a Cylinder side.
	/// </summary>
	public enum CylinderSideTypeSO
	{
		/// <summary>
		/// Unknown type, it is expected for new side types
		/// </summary>
		Unknown=0,
		/// <summary>
		/// Cylinder side is none. 
		/// </summary>
		None=1,
		/// <summary>
		/// Side is a keyless
		/// </summary>
		KeyLess=2,
		/// <summary>
		/// Side is mechanical
		/// </summary>
		Mechanical=3,
		/// <summary>
		/// Side is an electronic
		/// </summary>
		Electronic=4,

		// Names the conversions use.
		CLIQCompact = 5

	}
}
