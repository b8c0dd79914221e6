namespace OnlineSOs.Enumerations.KeyAccesses
{
	/// <summary>
	/// Side of the cylinders where the auth is applied
	/// </summary>
	public enum LockchartAccessSideSO
	{
		/// <summary>
		/// Unknown side.
		/// </summary>
		Unknwon=0,

		/// <summary>
		/// Both sides side are applied.
		/// </summary>
		All=1,

		/// <summary>
		/// Left side is applied.
		/// </summary>
		Left=2,

		/// <summary>
		/// Right side applied.
		/// </summary>
		Right=3
	}
}
