/*
 * Holds what one named attribute lookup needs: the attribute name, its node, a parser for its
 * text, a function that makes the error reported when the attribute is absent, and the shared
 * attribute dictionary.
 */
using System;
using System.Collections.Generic;
using Optional;
using Types;

namespace OnlineMisc.Configuration
{
	public partial class ConfigurationAttribute<T> : IConfigurationAttribute<T>
	{
		private readonly string _name;
		private readonly string _node;
		private readonly IConfigurationParser<T> _parser;
		private readonly Func<string, ConfigurationError> _missingErrorCreator;
		private readonly IReadOnlyDictionary<string, string> _attributes;

		public ConfigurationAttribute(string name, string node, IConfigurationParser<T> parser,
			Func<string, ConfigurationError> missingErrorCreator, IReadOnlyDictionary<string, string> attributes)
		{
			_name = name;
			_node = node;
			_parser = parser;
			_missingErrorCreator = missingErrorCreator;
			_attributes = attributes;
		}
	}
}
