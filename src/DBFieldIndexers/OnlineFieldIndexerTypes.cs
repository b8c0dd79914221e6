namespace DBFieldIndexers
{
	// Column maps of the online server's tables and queries, one class each, as OnlineFieldIndexers
	// caches them. Nothing in this program reads a row through them, so none names its columns yet.
	public class AAKeysFieldIndexer
	{
	}

	public class BackupRequestsFieldIndexer
	{
	}

	public class BootloadersFieldIndexer
	{
	}

	public class BrandingCodesFieldIndexer
	{
	}

	public class CKeysFieldIndexer
	{
	}

	public class ConfigurationAutomaticBackupsSettingsFieldIndexer
	{
	}

	public class ConfigurationCLIQPreparationClientVersionFieldIndexer
	{
	}

	public class ConfigurationCLIQPreparationSettingsFieldIndexer
	{
	}

	public class ConfigurationDCSFieldIndexer
	{
	}

	public class ConfigurationPreselectedElectronicProductsFieldIndexer
	{
	}

	public class ConfigurationRequiredClientVersionFieldIndexer
	{
	}

	public class ConfigurationSecureDatabaseFieldIndexer
	{
	}

	public class ConfigurationServerEmailFieldIndexer
	{
	}

	public class CustomersFieldIndexer
	{
	}

	public class DownloadersFieldIndexer
	{
	}

	public class EncryptionKeysFieldIndexer
	{
	}

	public class RebuildBackupInfoListIndexer
	{
	}

	public class ResellersFieldIndexer
	{
	}

	public class RestoreRequestsFieldIndexer
	{
	}

	public class SearchCustomersFieldIndexer
	{
	}

	public class SearchMarkingsInSystemsFieldIndexer
	{
	}

	public class SessionsFieldIndexer
	{
	}

	public class SetupOptionsFieldIndexer
	{
	}

	public class SystemCYMENEXGeneratorFieldIndexer
	{
	}

	public class SystemCountersFieldIndexer
	{
	}

	public class SystemIDCardsFieldIndexer
	{
	}

	public class SystemsFieldIndxer
	{
	}

	public class UserRightsFieldIndexer
	{
	}

	public class UsersFieldIndexer
	{
	}

	public class VersionFileFieldIndexer
	{
	}

	public class VersionsFieldIndexer
	{
	}
}
