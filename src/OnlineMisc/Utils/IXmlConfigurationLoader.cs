/*
 * Reads an XML configuration file into a read-only map from attribute name to value.
 */
using System.Collections.Generic;

// ReSharper disable once CheckNamespace
namespace OnlineMisc.Utils
{
	public interface IXmlConfigurationLoader
	{
		IReadOnlyDictionary<string, string> ReadDataFromFile(string filename);
	}
}
