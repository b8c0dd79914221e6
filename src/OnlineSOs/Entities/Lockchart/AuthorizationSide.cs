namespace OnlineSOs.Entities.Lockchart
{
	/// <summary>
	/// Side A or B of a cylinder. A is 0 and is the default value.
	/// </summary>
	public enum AuthorizationSide
	{
		A,
		B,

		// Names the conversions use.
		SideA = A
	}
}
