namespace OnlineSOs.CustomTasks
{
	/// <summary>
	/// Defines the different the states of the rebuildBackupProcess
	/// </summary>
	public enum RebuildBackupInfoListStateSO
	{
		/// <summary>
		/// Backup rebuild process is done or not required.
		/// </summary>
		None = 0,

		/// <summary>
		/// Backup rebuild process the required the confirmation of the administrator.
		/// </summary>
		Pending = 1,

		/// <summary>
		/// Backup rebuild process is running.
		/// </summary>
		Processing = 2,

		// Names the conversions use, valued as in RebuildBackupInfoListState.
		Completed = 3,
		InProgress = 4,
		NotStarted = 5,
	}
}
