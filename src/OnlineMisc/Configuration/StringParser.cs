/*
 * Passes attribute text through unchanged, so it never returns None.
 */
using Optional;

namespace OnlineMisc.Configuration
{
	internal class StringParser : IConfigurationParser<string>
	{
		public Option<string> Parse(string value)
		{
			return value.Some();
		}
	}
}
