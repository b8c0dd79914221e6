/*
 * Loads one service's XML configuration file into a typed configuration. The loader reads the
 * file's attributes, the creator delegate wraps them in an attribute factory for the node
 * ServiceConfiguration__, and the strategy reads the values and gathers errors. Any exception
 * along that path gives the strategy's default configuration instead. Every collected error is
 * traced before the configuration is returned.
 */
using System;
using System.Collections.Generic;
using System.IO;
using OnlineMisc.Logging;
using OnlineMisc.Utils;
using Types;

namespace OnlineMisc.Configuration
{
	public class XmlServiceConfigurationReader<T, TAttFac> where T : XmlServiceConfiguration
	{
		private readonly string _sourceName;
		private readonly IAuditEventTraces _traces;
		private readonly IXmlConfigurationLoader _configurationLoader;
		private readonly AttributeFactoryCreator<TAttFac> _attributeFactoryCreator;
		private readonly IServiceConfigurationReaderStrategy<T, TAttFac> _strategy;
		private readonly string _filename;

		public XmlServiceConfigurationReader(
			string serviceBinPath, string filename, string sourceName,
			IAuditEventTraces traces, IXmlConfigurationLoader configurationLoader,
			AttributeFactoryCreator<TAttFac> attributeFactoryCreator,
			IServiceConfigurationReaderStrategy<T, TAttFac> strategy)
		{
			_sourceName = sourceName;
			_traces = traces;
			_configurationLoader = configurationLoader;
			_attributeFactoryCreator = attributeFactoryCreator;
			_strategy = strategy;

			// The path is combined once here; under Path.Combine a rooted filename replaces the
			// bin path.
			_filename = Path.Combine(serviceBinPath, filename);
		}

		public T Read()
		{
			T configuration;
			IEnumerable<IConfigurationError> errors;
			try
			{
				IReadOnlyDictionary<string, string> attributes = _configurationLoader.ReadDataFromFile(_filename);
				TAttFac attributeFactory = _attributeFactoryCreator("ServiceConfiguration__", attributes);
				(configuration, errors) = _strategy.Read(attributeFactory);
			}
			catch (Exception e)
			{
				configuration = _strategy.CreateDefault();
				// The exception's type name is put in the attribute-name slot of the message.
				errors = new[] {ConfigurationError.CreateException(e.GetType().ToString(), e)};
			}

			foreach (IConfigurationError error in errors)
				error.Trace(_traces, _sourceName);

			return configuration;
		}
	}

	public delegate TAttFac AttributeFactoryCreator<out TAttFac>(string node,
		IReadOnlyDictionary<string, string> attributes);
}
