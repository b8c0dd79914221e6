namespace OnlineSOs.Enumerations.Programming
{
	/// <summary>
	/// Types of the Cylinder sides.
	/// </summary>
	public enum ProgrammingCylinderSideSO
	{
		/// <summary>
		/// Unknonw (0) means the value was not set. None (1) means no side is involved.
		/// </summary>
		Unknonw=0,
		None=1,
		/// <summary>
		/// A cylinder side
		/// </summary>
		A=2,
		/// <summary>
		/// B cylinder side
		/// </summary>
		B=3,

		// Names the conversions use.
		SideA = A,
		SideB = B,
		Primary = A
	}
}
