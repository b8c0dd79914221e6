namespace OnlineSOs.Enumerations
{
	/// <summary>
	/// Fields to sort the list of systems
	/// </summary>
	public enum SystemSortingField
	{
		/// <summary>System number of the Schliessystem</summary>
		SystemNumber = 0,

		/// <summary>Project information of the Schliessystem</summary>
		Project = 1
	}
}
