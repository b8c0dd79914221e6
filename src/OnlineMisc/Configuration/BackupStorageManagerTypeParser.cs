using Optional;
using OnlineSOs.Enumerations.Backups;

namespace OnlineMisc.Configuration
{
	internal class BackupStorageManagerTypeParser : IConfigurationParser<BackupStorageManagerType>
	{
		public Option<BackupStorageManagerType> Parse(string value)
		{
			// Matching ignores case. Any other value, including empty text, maps to Unknown instead
			// of failing.
			switch (value.ToUpper())
			{
				case "FILESYSTEM":
					return BackupStorageManagerType.FileSystem.Some();
				case "AMAZONS3":
					return BackupStorageManagerType.AmazonS3.Some();
				default:
					return BackupStorageManagerType.Unknown.Some();
			}
		}
	}
}
