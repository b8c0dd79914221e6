namespace OnlineSOs.Enumerations
{
	/// <summary>
	/// Fields to sort the list of installations
	/// </summary>
	public enum InstallationSortingField
	{
		/// <summary>ID of the installation</summary>
		Id = 0
	}
}
