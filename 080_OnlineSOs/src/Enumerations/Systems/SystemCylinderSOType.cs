namespace OnlineSOs.Enumerations.Systems
{
	/// <summary>
	/// Cylinder family of a system. Unknown (0) means not set.
	/// </summary>
	public enum SystemCylinderSOType
	{
		Unknown=0,
		eCLIQ=1,
		Others=2
	}
}
