/*
 * Uses TimeSpan.TryParse, so 00:05:00 gives five minutes; invalid text gives None.
 */
using System;
using Optional;

namespace OnlineMisc.Configuration
{
	internal class TimeSpanParser : IConfigurationParser<TimeSpan>
	{
		public Option<TimeSpan> Parse(string value)
		{
			var wasSuccessful = TimeSpan.TryParse(value, out TimeSpan timeSpan);
			return wasSuccessful ? timeSpan.Some() : Option.None<TimeSpan>();
		}
	}
}
