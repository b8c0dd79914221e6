namespace OnlineSOs.Enumerations.CustomTask
{
	/// <summary>
	/// CustomTask types
	/// </summary>
	public enum CustomTaskTypeSO
	{
		/// <summary>Unknown custom task, can be a new custom task that's unknown by the server.</summary>
		Unknown = 0,
		/// <summary>Rebuild backup list.</summary>
		RebuildBackupList = 1,
	}
}
