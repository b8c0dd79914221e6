namespace OnlineSOs.Enumerations.Backups
{
	/// <summary>
	/// Type of the backup request.
	/// </summary>
	public enum BackupRequestTypeSO
	{
		/// <summary>
		/// Manual backup request.
		/// </summary>
		Manual = 0,
		/// <summary>
		/// Automatic backup request, executed on a schedule time.
		/// </summary>
		Automatic = 1,
		/// <summary>
		/// Used to restore a backup.
		/// </summary>
		Restore = 2,

		// Names the conversions use: an immediate backup is a manual one, a scheduled backup an
		// automatic one.
		InmediateBackup = Manual,
		ScheduledBackup = Automatic
	}
}
