namespace OnlineSOs.Enumerations.Cylinders
{
	/// <summary>
	/// Status of the Cylinder, if is on stock, installed or unknown.
	/// </summary>
	public enum CylinderInstalledStatusSO
	{
		/// <summary>
		/// Status of the cylinder is unknown probably is a new status.
		/// </summary>
		Unknown=0,
		/// <summary>
		/// Cylinder is on stock and isn't installed in any door.
		/// </summary>
		Stock=1,

		/// <summary>
		/// Cylinder is installed in a door.
		/// </summary>
		Installed=2,

		// Names the conversions use.
		None = 3,
		NotInstalled = 4
	}
}
