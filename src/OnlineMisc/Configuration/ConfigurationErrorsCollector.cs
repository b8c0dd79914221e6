/*
 * Keeps the error sides of Either results in the order they are appended and ignores successful
 * values; Append returns the collector so calls can be chained.
 */
using System.Collections.Generic;
using Types;

namespace OnlineMisc.Configuration
{
	public class ConfigurationErrorsCollector
	{
		private readonly IList<IConfigurationError> _errors = new List<IConfigurationError>();

		public ConfigurationErrorsCollector Append<TR>(Either<IConfigurationError, TR> either)
		{
			either.MatchLeft(_errors.Add);
			return this;
		}

		public IEnumerable<IConfigurationError> Collect()
		{
			return _errors;
		}
	}
}
