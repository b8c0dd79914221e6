namespace OnlineSOs.Enumerations.KeyAccesses
{
	/// <summary>
	/// States why an access of the lockchart is locked.
	/// </summary>
	public enum LockChartLockedAccessTypeSO
	{
		/// <summary>
		/// Access is not locked.
		/// </summary>
		None=0,
		/// <summary>
		/// Access is not allowed.
		/// </summary>
		NotAllowed=1,
		/// <summary>
		/// Access is locked by the key.
		/// </summary>
		KeyLocked=2,
		/// <summary>
		/// Access is locked by the cylinder.
		/// </summary>
		CylinderLocked=3
	}
}
