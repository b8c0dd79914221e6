/*
 * Builds typed attribute readers that share one node name and one attribute dictionary and differ
 * only in the parser each is given. For every attribute the caller passes a function that turns
 * the name into the error to report when it is absent, for example
 * ConfigurationError.CreateMissing or CreateMissingError.
 */
using System;
using System.Collections.Generic;
using OnlineSOs.Enumerations.Backups;
using OnlineSOs.Misc;

namespace OnlineMisc.Configuration
{
	public class ConfigurationAttributeFactory : IConfigurationAttributeFactory
	{
		private readonly string _node;
		private readonly IReadOnlyDictionary<string, string> _attributes;

		public ConfigurationAttributeFactory(string node, IReadOnlyDictionary<string, string> attributes)
		{
			_node = node;
			_attributes = attributes;
		}

		/// <summary>
		/// Static wrapper over the constructor whose signature matches the AttributeFactoryCreator
		/// delegate, so it can be handed to the configuration reader as a method group.
		/// </summary>
		public static ConfigurationAttributeFactory Create(string node, IReadOnlyDictionary<string, string> attributes)
		{
			return new ConfigurationAttributeFactory(node, attributes);
		}

		public IConfigurationAttribute<string> CreateString(string attributeName, Func<string, ConfigurationError> configurationError)
		{
			return new ConfigurationAttribute<string>(attributeName, _node, new StringParser(), configurationError, _attributes);
		}

		public IConfigurationAttribute<bool> CreateBool(string attributeName, Func<string, ConfigurationError> configurationError)
		{
			return new ConfigurationAttribute<bool>(attributeName, _node, new BoolParser(), configurationError, _attributes);
		}

		/// <summary>
		/// TimeSpanParser is the only parser used here that can reject text, returning None.
		/// </summary>
		public IConfigurationAttribute<TimeSpan> CreateTimeSpan(string attributeName, Func<string, ConfigurationError> configurationError)
		{
			return new ConfigurationAttribute<TimeSpan>(attributeName, _node, new TimeSpanParser(), configurationError, _attributes);
		}

		public IConfigurationAttribute<BackupStorageManagerType> CreateBackupStorageManagerType(string attributeName, Func<string, ConfigurationError> configurationError)
		{
			return new ConfigurationAttribute<BackupStorageManagerType>(attributeName, _node, new BackupStorageManagerTypeParser(), configurationError, _attributes);
		}

		/// <summary>
		/// Unrecognized provider names fall back to Basic rather than failing.
		/// </summary>
		public IConfigurationAttribute<SecureServerExternalSecurityProviderType> CreateSecureServerExternalSecurityProviderType(string attributeName, Func<string, ConfigurationError> configurationError)
		{
			return new ConfigurationAttribute<SecureServerExternalSecurityProviderType>(attributeName, _node, new ExternalSecurityProviderTypeParser(), configurationError, _attributes);
		}
	}
}
