/*
 * Contracts for typed configuration attributes and the factory that makes them. GetValue yields
 * either an IConfigurationError or the parsed value. Each factory method takes an attribute name
 * and a function that turns that name into the error reported when the attribute is absent.
 */
using System;
using OnlineSOs.Enumerations.Backups;
using OnlineSOs.Misc;

namespace OnlineMisc.Configuration
{
	public interface IConfigurationAttribute<T>
	{
		Types.Either<IConfigurationError, T> GetValue();
	}

	public interface IConfigurationAttributeFactory
	{
		IConfigurationAttribute<string> CreateString(string attributeName,
			Func<string, ConfigurationError> configurationError);

		IConfigurationAttribute<bool> CreateBool(string attributeName,
			Func<string, ConfigurationError> configurationError);

		IConfigurationAttribute<TimeSpan> CreateTimeSpan(string attributeName,
			Func<string, ConfigurationError> configurationError);

		IConfigurationAttribute<BackupStorageManagerType> CreateBackupStorageManagerType(string attributeName,
			Func<string, ConfigurationError> configurationError);

		IConfigurationAttribute<SecureServerExternalSecurityProviderType> CreateSecureServerExternalSecurityProviderType(string attributeName,
			Func<string, ConfigurationError> configurationError);
	}
}
