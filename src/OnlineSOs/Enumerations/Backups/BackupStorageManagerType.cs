namespace OnlineSOs.Enumerations.Backups
{
	/// <summary>
	/// Defines the system where the backup requests are stored (as the filesystem or Amazon ...)
	/// </summary>
	public enum BackupStorageManagerType
	{
		/// <summary>
		/// The backup system type is unknown and probably is a new system not know by server.
		/// </summary>
		Unknown = 0,
		/// <summary>
		/// The backup requests files are stored in the filesystem of the server.
		/// As a rule it shouldn't be used in PROD.
		/// </summary>
		FileSystem = 1,

		/// <summary>The backup requests files are stored in Amazon S3.</summary>
		AmazonS3 = 2
	}
}
