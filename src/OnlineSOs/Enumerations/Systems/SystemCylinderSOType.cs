namespace OnlineSOs.Enumerations.Systems
{
	/// <summary>
	/// Cylinder family of a system. Unknown (0) means not set.
	/// </summary>
	public enum SystemCylinderSOType
	{
		Unknown=0,
		eCLIQ=1,
		Others=2,
		// Names the conversions use, valued as in SystemCylinderType.
		Axial = 3,
		Radial = 7,
		Undefined = 8
	}
}
