namespace OnlineSOs.Enumerations
{
	/// <summary>
	/// Enumerator for describing how a list has to be sorted
	/// </summary>
	public enum SortingMode
	{
		/// <summary>Sorts in an increasing order</summary>
		Ascending = 0,

		/// <summary>Sorts in an decreasing order</summary>
		Descending = 1
	}
}
