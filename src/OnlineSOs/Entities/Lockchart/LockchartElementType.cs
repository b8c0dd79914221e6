namespace OnlineSOs.Entities.Lockchart
{
	/// <summary>
	/// Kind of lockchart header element. Since no values are set explicitly, Key is 0 and the
	/// default.
	/// </summary>
	public enum LockchartElementType
	{
		Key,
		KeyGroup,
		Cylinder,
		CylinderGroup,

		// Names the conversions use.
		Lockchart = 4,
		LockchartGroup = 5
	}
}
