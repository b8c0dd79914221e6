namespace OnlineSOs.Enumerations
{
	/// <summary>
	/// Fields used to sort element lists.
	/// </summary>
	public enum ElementSortingField
	{
		/// <summary>Element Name</summary>
		Name = 0,
		/// <summary>Element marking</summary>
		Marking = 1,
	}
}
