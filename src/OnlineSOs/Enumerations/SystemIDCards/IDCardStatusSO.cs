namespace OnlineSOs.Enumerations.SystemIDCards
{
	/// <summary>
	/// IDCard Status enumeration
	/// </summary>
	public enum IDCardStatusSO
	{
		/// <summary>
		/// Unknown status
		/// </summary>
		Unknown=0,
		/// <summary>
		/// Active status.
		/// </summary>
		Active=1,
		/// <summary>
		/// Disabled status
		/// </summary>
		Disabled=2
	}
}
