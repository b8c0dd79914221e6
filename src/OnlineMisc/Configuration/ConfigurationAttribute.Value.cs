using Types;

namespace OnlineMisc.Configuration
{
	public partial class ConfigurationAttribute<T>
	{
		/// <summary>
		/// Reads the attribute stored under the node name followed by the attribute name. A missing
		/// attribute gives the caller's error for it; a value the parser rejects gives
		/// <see cref="ConfigurationError.CreateError"/>.
		/// </summary>
		public Either<IConfigurationError, T> GetValue()
		{
			if (!_attributes.TryGetValue(_node + _name, out string value))
				return Either<IConfigurationError, T>.FromLeft(_missingErrorCreator(_name));

			return _parser.Parse(value).Match(
				parsed => Either<IConfigurationError, T>.FromRight(parsed),
				() => Either<IConfigurationError, T>.FromLeft(ConfigurationError.CreateError(_name)));
		}
	}
}
