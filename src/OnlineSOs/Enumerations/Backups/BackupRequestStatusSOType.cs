namespace OnlineSOs.Enumerations.Backups
{
	/// <summary>
	/// Status of the backup request.
	/// </summary>
	public enum BackupRequestStatusSOType
	{
		/// <summary>
		/// No backup request status.
		/// </summary>
		None=0,
		/// <summary>
		/// Backup request is pending to start
		/// </summary>
		Pending=1,
		/// <summary>
		/// Backup request is processing
		/// </summary>
		Processing=2,
		/// <summary>
		/// Backup request is done
		/// </summary>
		Done=3,
		/// <summary>
		/// Backup request failed
		/// </summary>
		Failed=4,
		/// <summary>
		/// Backup restoring status
		/// </summary>
		Restoring=5,
		/// <summary>
		/// Backup restore process is required to be canceled
		/// </summary>
		Canceled=6,
		/// <summary>
		/// System is in restore process.
		/// </summary>
		RestoredSystem=7,
		/// <summary>
		/// Backup is preparing to be uploading.
		/// </summary>
		Preparing=8,

		/// <summary>Backup upload is complete and systems are waiting for a Backup Key to be used.</summary>
		WaitingBackupKey = 9,

		// Names the conversions use.
		CheckingPermissionExternalBackup = 10,
		WaitingForConnection = 11,
		ConnectionFailed = 12,
		Backuping = 13,
		BackupInterrupted = 14,
		Completed = 15,
		Available = 16,
		OnProcess = 17,

		// Names the byte conversion of BackupSOConversions uses.
		NotUsed = 18,
		Submitted = 19,
		Started = 20,
		FilesCommitted = 21,
		FilesRolledBack = 22,
		Commited = 23,
		Error = 24,
		RequestCompleted = 25,
		TimedOut = 26,
		NotCompleted = 27
	}
}
