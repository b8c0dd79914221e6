/*
 * Text equal to TRUE, ignoring case, gives true; any other text gives false, never None.
 */
using Optional;

namespace OnlineMisc.Configuration
{
	internal class BoolParser : IConfigurationParser<bool>
	{
		public Option<bool> Parse(string value)
		{
			return (value.ToUpper() == "TRUE").Some();
		}
	}
}
