namespace OnlineSOs.Enumerations.KeyAccesses
{
	/// <summary>
	/// States the status of the key access on the node.
	/// </summary>
	public enum KeyAccessNodeStatusSO
	{
		/// <summary>
		/// None status, updates the authorization only.
		/// </summary>
		None=0,
		/// <summary>
		/// Open access on the node.
		/// </summary>
		Opened=1,
		/// <summary>
		/// Closed access on the node.
		/// </summary>
		Closed=2,

		// Names the conversions use.
		Collapsed = 3,
		Expanded = 4
	}
}
