/*
 * Turns attribute text into a typed value, or None when it cannot be parsed.
 */
using Optional;

namespace OnlineMisc.Configuration
{
	public interface IConfigurationParser<T>
	{
		Option<T> Parse(string value);
	}
}
